namespace Spine.Unity
{
	// Token: 0x02000513 RID: 1299
	public interface ISkeletonComponent
	{
		// Token: 0x1700093E RID: 2366
		// (get) Token: 0x06002D7A RID: 11642
		SkeletonDataAsset SkeletonDataAsset { get; }

		// Token: 0x1700093F RID: 2367
		// (get) Token: 0x06002D7B RID: 11643
		Skeleton Skeleton { get; }
	}
}
