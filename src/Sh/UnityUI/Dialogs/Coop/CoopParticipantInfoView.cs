/*
 * Fills a participant row with level, name, clan name, and a clan emblem newly instantiated under
 * the holder, and colours the name by status. Leaving takes precedence over local, so a leaving
 * local player still gets the leaving colour and no outline.
 */
using Scripts.UnityUI.Dialogs.Clans;
using Sh.Clans;
using Sh.Coop.BattleMap;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
	public class CoopParticipantInfoView : MonoBehaviour, ICoopParticipantInfoView
	{
		private static readonly Color LocalPlayerColor = Sh.UI.UIUtils.RgbaToColor(255, 246, 0, 255);
		private static readonly Color LeavingPlayerColor = Sh.UI.UIUtils.RgbaToColor(241, 97, 71, 255);

		[SerializeField] private Text _levelLabel;
		[SerializeField] private Text _nameLabel;
		[SerializeField] private Outline _nameOutline;
		[SerializeField] private Text _clanNameLabel;
		[SerializeField] private RectTransform _clanEmblemHolder;
		[SerializeField] private ClanEmblemView _clanEmblemPrefab;
		[SerializeField] private Color _remotePlayerColor = Sh.UI.UIUtils.RgbaToColor(68, 68, 68, 255);

		public void SetParticipant(ICoopParticipant participant)
		{
			if (participant.IsLeaving())
			{
				_nameLabel.color = LeavingPlayerColor;
				_nameOutline.enabled = false;
			}
			else if (participant.GetId() == Game.Id)
			{
				_nameLabel.color = LocalPlayerColor;
				_nameOutline.enabled = true;
			}
			else
			{
				_nameLabel.color = _remotePlayerColor;
				_nameOutline.enabled = false;
			}
			_nameLabel.text = participant.GetName();
			_levelLabel.text = participant.GetLevel().FormatInt();

			var clan = participant.GetClan();
			var emblem = Instantiate(_clanEmblemPrefab, _clanEmblemHolder, false);
			// Without a clan, an empty emblem and the localized empty-clan text are shown.
			if (clan == null)
			{
				emblem.InitEmpty("#92ced1");
				_clanNameLabel.text = Localization.Get("LID.Clans.EmptyClan");
			}
			else
			{
				emblem.Init(clan.Emblem, "#FFFFFF");
				_clanNameLabel.text = clan.Name;
			}
			// The clan name uses the leaving colour or the remote colour, never the local one.
			_clanNameLabel.color = participant.IsLeaving() ? LeavingPlayerColor : _remotePlayerColor;
		}
	}
}
