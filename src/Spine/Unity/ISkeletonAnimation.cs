namespace Spine.Unity
{
	// Token: 0x02000510 RID: 1296
	public interface ISkeletonAnimation
	{
		// Token: 0x14000129 RID: 297
		// (add) Token: 0x06002D6F RID: 11631
		// (remove) Token: 0x06002D70 RID: 11632
		event UpdateBonesDelegate UpdateLocal;

		// Token: 0x1400012A RID: 298
		// (add) Token: 0x06002D71 RID: 11633
		// (remove) Token: 0x06002D72 RID: 11634
		event UpdateBonesDelegate UpdateWorld;

		// Token: 0x1400012B RID: 299
		// (add) Token: 0x06002D73 RID: 11635
		// (remove) Token: 0x06002D74 RID: 11636
		event UpdateBonesDelegate UpdateComplete;

		// Token: 0x06002D75 RID: 11637
		void LateUpdate();

		// Token: 0x1700093C RID: 2364
		// (get) Token: 0x06002D76 RID: 11638
		Skeleton Skeleton { get; }
	}
}
