namespace UnityStandardAssets.ImageEffects
{
	// Token: 0x02000033 RID: 51
	public enum BloomScreenBlendMode
	{
		// Token: 0x0400017B RID: 379
		Screen,
		// Token: 0x0400017C RID: 380
		Add
	}
}
