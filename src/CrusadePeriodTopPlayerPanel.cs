/*
 * Fills one crusade leaderboard row for a top player and opens a character tooltip when it is
 * clicked. Show stores the entry first, because CreateTooltipContext reads it while deciding
 * whether to show the info icon. OnClick relies on the same stored entry. Hide only deactivates
 * the row.
 */
using Scripts.UnityUI.Dialogs.Clans;
using Sh;
using Sh.Crusade;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

public class CrusadePeriodTopPlayerPanel : MonoBehaviour
{
	[SerializeField]
	private Text _placeText;

	[SerializeField]
	private Image _placeBackgroundImage;

	[SerializeField]
	private Color[] _placeColors;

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
	private GameObject _infoIcon;

	[SerializeField]
	private Text _level;

	[SerializeField]
	private RatingPlaceDiff _ratingPlaceDiff;

	private const string EmptyClanIconColor = "#C1C1C1";

	private CrusadeTopPlayer _data;

	public void Show(CrusadeTopPlayer data)
	{
		_data = data;
		_placeText.text = ((data.Place <= 100) ? data.Place.ToString() : ">100");
		if (_placeColors.Length > 0 && data.Place <= 100)
		{
			// The color index is place minus one, clamped to the array: with three colors, place 1
			// uses index 0 and place 5 uses index 2, and a place of 0 or less also uses index 0.
			// Places above 100, or an empty color array, leave the current color unchanged.
			_placeBackgroundImage.color = _placeColors[Mathf.Min(_placeColors.Length - 1, Mathf.Max(0, data.Place - 1))];
		}
		_characterName.text = data.Player.Character.Name;
		_clanName.text = (data.Player.ClanInfo != null) ? data.Player.ClanInfo.Name : Localization.Get("LID.Clans.EmptyClan");
		// Old emblems are destroyed first so that a reused row holds exactly one. A player without
		// a clan gets an emblem built from a null standard.
		UIUtils.DestroyChildren(_clanIconParent);
		Object.Instantiate(_clanEmblemPrefab, _clanIconParent, false).Init((data.Player.ClanInfo != null) ? data.Player.ClanInfo.Standard : null, "#C1C1C1");
		_score.text = StringUtils.FormatInt(data.Score);
		// The icon appears only when the tooltip would have buttons. This matches the check in
		// OnClick.
		_infoIcon.SetActive(CreateTooltipContext().HasButtons());
		base.gameObject.SetActive(true);
		_level.text = data.Player.Character.Level.ToString();
		_ratingPlaceDiff.Init(data.PositionDif);
	}

	public void OnClick()
	{
		if (_data != null)
		{
			CharacterTooltipContext characterTooltipContext = CreateTooltipContext();
			if (characterTooltipContext.HasButtons())
			{
				CharacterTooltip characterTooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), base.transform.position);
				characterTooltip.Init(characterTooltipContext);
			}
		}
	}

	private CharacterTooltipContext CreateTooltipContext()
	{
		CharacterTooltipContext characterTooltipContext = CharacterTooltipContext.CreateDefault(_data.Player.Character);
		characterTooltipContext.SetHideAllDialogsOnAboutClan(false);
		return characterTooltipContext;
	}

	public void Hide()
	{
		base.gameObject.SetActive(false);
	}
}
