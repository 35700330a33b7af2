namespace Scripts.UnityUI.Dialogs.Clans
{
	/// <summary>
	/// The search page of a player without a clan: it opens on the clans the player may join.
	/// </summary>
	public class SearchToJoinClanPage : SearchClanPage
	{
		protected override void Init()
		{
			base.Init();
			_context.Manager.RequestSearchAppropriate();
		}
	}
}
