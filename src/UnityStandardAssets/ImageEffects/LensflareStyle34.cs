namespace UnityStandardAssets.ImageEffects
{
	// Token: 0x02000017 RID: 23
	public enum LensflareStyle34
	{
		// Token: 0x040000F8 RID: 248
		Ghosting,
		// Token: 0x040000F9 RID: 249
		Anamorphic,
		// Token: 0x040000FA RID: 250
		Combined
	}
}
