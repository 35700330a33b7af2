namespace UnityStandardAssets.ImageEffects
{
	// Token: 0x0200001A RID: 26
	public enum TweakMode34
	{
		// Token: 0x04000103 RID: 259
		Basic,
		// Token: 0x04000104 RID: 260
		Complex
	}
}
