namespace Spine.Unity
{
	// Token: 0x02000512 RID: 1298
	// (Invoke) Token: 0x06002D79 RID: 11641
	public delegate void UpdateBonesDelegate(ISkeletonAnimation animatedSkeletonComponent);
}
