namespace Spine
{
	// Token: 0x02000435 RID: 1077
	public enum SpacingMode
	{
		// Token: 0x04002AC9 RID: 10953
		Length,
		// Token: 0x04002ACA RID: 10954
		Fixed,
		// Token: 0x04002ACB RID: 10955
		Percent
	}
}
