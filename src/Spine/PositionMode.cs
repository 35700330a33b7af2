namespace Spine
{
	// Token: 0x02000411 RID: 1041
	public enum PositionMode
	{
		// Token: 0x04002957 RID: 10583
		Fixed,
		// Token: 0x04002958 RID: 10584
		Percent
	}
}
