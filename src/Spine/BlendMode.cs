namespace Spine
{
	// Token: 0x020003A9 RID: 937
	public enum BlendMode
	{
		// Token: 0x04001FD1 RID: 8145
		normal,
		// Token: 0x04001FD2 RID: 8146
		additive,
		// Token: 0x04001FD3 RID: 8147
		multiply,
		// Token: 0x04001FD4 RID: 8148
		screen
	}
}
