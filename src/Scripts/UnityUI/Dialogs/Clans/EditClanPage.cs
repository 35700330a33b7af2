using Sh.Clans;
using Sh.UnityUI.Dialogs.Clans;

namespace Scripts.UnityUI.Dialogs.Clans
{
	/// <summary>
	/// Page for editing the player's clan: what the create page sets but its name, starting from the
	/// clan as it is. Saving or cancelling returns to the clan.
	/// </summary>
	public class EditClanPage : CreateClanPage
	{
		protected override void Fill()
		{
			IClanData clan = _context.ClanData;
			Description = clan.Description;
			_invitePolicy = clan.InvitePolicy;
			_minRatingToJoin = clan.MinRatingToJoin;
			_localeId = clan.Locale.Id;
		}

		public void OnSaveClick()
		{
			_context.Manager.EditClan(new EditClanInfo(Description, _minRatingToJoin, _invitePolicy, _localeId, _context.ClanInfo.Emblem));
			OnCancelClick();
		}

		public void OnCancelClick()
		{
			_context.Dialog.SetPages(_context.BackContext, ClanPageType.Info);
		}
	}
}
