namespace Spine
{
	// Token: 0x02000457 RID: 1111
	public enum TextureWrap
	{
		// Token: 0x04002BA1 RID: 11169
		MirroredRepeat,
		// Token: 0x04002BA2 RID: 11170
		ClampToEdge,
		// Token: 0x04002BA3 RID: 11171
		Repeat
	}
}
