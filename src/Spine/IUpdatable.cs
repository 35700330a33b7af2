namespace Spine
{
	// Token: 0x020003B7 RID: 951
	public interface IUpdatable
	{
		// Token: 0x06001F48 RID: 8008
		void Update();
	}
}
