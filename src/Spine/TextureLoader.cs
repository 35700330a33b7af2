namespace Spine
{
	// Token: 0x02000455 RID: 1109
	public interface TextureLoader
	{
		// Token: 0x06002238 RID: 8760
		bool Load(AtlasPage page, string path);

		// Token: 0x06002239 RID: 8761
		void Unload(object texture);
	}
}
