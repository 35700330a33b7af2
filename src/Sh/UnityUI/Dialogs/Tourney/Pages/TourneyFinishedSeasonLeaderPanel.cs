/*
 * Fills one row for a finished season's leader with the character name, the clan name or the
 * localized empty-clan text, a new clan emblem, the formatted score and a place icon. When there
 * is no clan, the emblem gets a null standard and the grey fallback color. For places 1 to 3 the
 * icon loads asynchronously, and the image stays hidden until the loader's callback runs.
 * GetPlaceIconForProfile sends other places to a generic cup icon.
 */
using System;

using Scripts.UnityUI.Dialogs.Clans;

using Sh.ResourceLoading.Icons;
using Sh.Tourney.Seasons;
using Sh.UI;

using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
	public class TourneyFinishedSeasonLeaderPanel : MonoBehaviour
	{
		[SerializeField]
		private Text _characterName;
		[SerializeField]
		private Text _clanName;
		[SerializeField]
		private RectTransform _clanIconParent;
		[SerializeField]
		private Text _score;
		[SerializeField]
		private ClanEmblemView _clanEmblemPrefab;
		[SerializeField]
		private Image _image;

		private const string EmptyClanIconColor = "#C1C1C1";

		public void Show()
		{
			this.gameObject.SetActive(true);
		}

		public void Hide()
		{
			this.gameObject.SetActive(false);
		}

		public void Init(SeasonLeadersRecord.Leader leader)
		{
			this._characterName.text = leader.Character.Name;
			this._clanName.text = leader.Clan != null ? leader.Clan.Name : Localization.Get("LID.Clans.EmptyClan");
			// Clears any previous emblem so that calling Init again does not stack emblems under
			// the parent.
			this._clanIconParent.DestroyChildren();
			Instantiate(this._clanEmblemPrefab, this._clanIconParent).Init(leader.Clan != null ? leader.Clan.Standard : null, EmptyClanIconColor);
			this._score.text = StringUtils.FormatInt(leader.Score);

			// The image stays hidden for places without an icon and only appears through
			// OnIconLoaded.
			this._image.gameObject.SetActive(false);

			String iconName = GetPlaceIconName(leader.Place);

			if (!String.IsNullOrEmpty(iconName))
			{
				RawIconLoader.Load(this._image, iconName, this.OnIconLoaded);
			}
		}

		private void OnIconLoaded()
		{
			this._image.preserveAspect = true;
			this._image.gameObject.SetActive(true);
		}

		private static String GetPlaceIconName(Int32 place)
		{
			switch (place)
			{
				case 1: return "seasonGold";
				case 2: return "seasonSilver";
				case 3: return "seasonBronze";
				// Any place other than 1 to 3 logs an error and falls through to return null.
				default: Utils.Log.Logger.Error("TourneyFinishedSeasonLeaderPanel.GetPlaceIconName wrong place"); break;
			}

			return null;
		}

		public static String GetPlaceIconForProfile(Int32 place)
		{
			// Places above 3 or below 0 get "cupPlace" without reaching the error log. Place 0
			// goes through GetPlaceIconName and returns null.
			if (place <= 3 && place >= 0)
			{
				return GetPlaceIconName(place);
			}
			return "cupPlace";
		}
	}
}
