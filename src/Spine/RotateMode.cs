namespace Spine
{
	// Token: 0x0200042E RID: 1070
	public enum RotateMode
	{
		// Token: 0x04002A41 RID: 10817
		Tangent,
		// Token: 0x04002A42 RID: 10818
		Chain,
		// Token: 0x04002A43 RID: 10819
		ChainScale
	}
}
