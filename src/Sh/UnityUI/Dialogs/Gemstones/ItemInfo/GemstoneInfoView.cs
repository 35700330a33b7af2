/*
 * Fills the info panel for one gemstone: its name, level, stat, where it is socketed and its
 * experience progress. Init casts the data and hands off to UpdateView, which reuses one child
 * GemstoneView. UpdateView toggles the paddings, the level text and the progress bar by
 * ShouldShowShortInfo. The equipment row appears only when the data reports the gem is in
 * equipment, and the character row only when it has a unit.
 */
#region

using System.Linq;
using Sh.Settings;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

#endregion

namespace Sh.UnityUI.Dialogs.Gemstones.ItemInfo
{
	public class GemstoneInfoView : GemItemInfoView
	{
		[SerializeField]
		private GemstoneView _gemstoneViewPrefab;

		[SerializeField]
		private Transform _gemstoneViewContainer;

		[SerializeField]
		private Text _gemstoneName;

		[SerializeField]
		private Text _gemstoneLevel;

		[SerializeField]
		private Text _gemstoneOnCharacterText;

		[SerializeField]
		private Text _gemstoneShortDescription;

		[SerializeField]
		private ProgressBarDual _experienceProgressBar;

		[SerializeField]
		private GameObject _experienceProgressBarHolder;

		[SerializeField]
		private GameObject _topPadding;

		[SerializeField]
		private GameObject _bottomPadding;

		[Header("Stat")]
		[SerializeField]
		private Image _statIcon;

		[SerializeField]
		private Text _statLabel;

		[Header("Equipment")]
		[SerializeField]
		private GameObject _equipmentNamePanel;

		[SerializeField]
		private Text _equipmentNameLabel;

		[Header("Character")]
		[SerializeField]
		private GameObject _characterNamePanel;

		[SerializeField]
		private Text _characterNameLabel;

		private GemstoneView _gemstoneView;
		/// <summary>
		/// Set by Init and read by the share methods; it stays null when the data is rejected.
		/// </summary>
		private GemstoneData Data { get; set; }

		public override void Init(GemDragItemData data)
		{
			Data = data as GemstoneData;

			if (Data == null)
			{
				Logger.Error("GemstoneInfoView.Init wrong data!");
				return;
			}

			UpdateView();
		}

		public override bool IsShareToChatButtonVisible()
		{
			return Game.IsOurNormalLocation() && Data != null && Data.Gemstone != null;
		}

		public override void HandleShareToChat(ShareToChatDialogButtons buttonsType)
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<Sh.UnityUI.Dialogs.ShareToChat.ShareToChatDialog>();
			dialog.Init(new ShareGemstoneController(Data.Gemstone.Entry, buttonsType));
		}

		private void UpdateView()
		{
			if (Data == null)
			{
				return;
			}

			// Short-info mode shows the top and bottom paddings and drops the level text and the
			// experience bar.
			_topPadding.SetActive(Data.ShouldShowShortInfo);

			if (!string.IsNullOrEmpty(Data.Gemstone.Description.ShortDescription))
			{
				_gemstoneShortDescription.text = Localization.Get(Data.Gemstone.Description.ShortDescription);
			}
			else
			{
				// An empty short description hides the label instead of showing blank text.
				_gemstoneShortDescription.gameObject.SetActive(false);
			}

			if (_gemstoneView == null)
			{
				_gemstoneView = Instantiate(_gemstoneViewPrefab);
				_gemstoneView.transform.SetParent(_gemstoneViewContainer, false);
			}

			_gemstoneView.Init(Data);
			_gemstoneView.HideLevelBarAndSelectionIcon();
			_gemstoneView.SetReceivedBackground(true);

			_gemstoneName.text = Localization.Get("LID.GemStoneInfoDialog.Header", Data.Gemstone.GetName());
			_gemstoneLevel.text = Data.ShouldShowShortInfo
				? string.Empty
				: Localization.Get("LID.GemStoneInfoDialog.Level", Data.Gemstone.Level.Level, Data.Gemstone.Description.LevelsList.Last().Level);

			_gemstoneOnCharacterText.gameObject.SetActive(Data.Unit != null);

			_statIcon.sprite = Main.Instance.SpriteStorages.StatIcons.GetSprite(Data.Gemstone.GetStatIcon());
			SetColorizedParameter(_statLabel, Localization.Get(Data.Gemstone.GetStatName()), StringUtils.FormatInt(Data.Gemstone.GetStatParametrValue()), true);

			_equipmentNamePanel.SetActive(Data.IsInEquipment());
			if (Data.IsInEquipment())
			{
				SetColorizedParameter(_equipmentNameLabel, Localization.Get("LID.GemStoneInfoDialog.Equipment"), Data.Equipment.GetName(), false);
			}

			_characterNamePanel.SetActive(Data.Unit != null);
			if (Data.Unit != null)
			{
				SetColorizedParameter(_characterNameLabel, Localization.Get("LID.GemStoneInfoDialog.OnCharacter"), Data.Unit.UnitName, false);
			}

			_experienceProgressBarHolder.SetActive(!Data.ShouldShowShortInfo);
			_bottomPadding.SetActive(Data.ShouldShowShortInfo);
			var gemstoneExperienceForRender = Data.GetExperienceForRender();
			_experienceProgressBar.Init(gemstoneExperienceForRender.CurrentLevelExperienceLimit);
			// Both progress arguments get the same current experience. The label reads
			// current/limit, so 40 experience against a limit of 100 shows 40/100 through
			// FormatInt.
			_experienceProgressBar.SetProgress(gemstoneExperienceForRender.CurrentExperience, gemstoneExperienceForRender.CurrentExperience);
			_experienceProgressBar.SetValue(string.Format("{0}/{1}", StringUtils.FormatInt(gemstoneExperienceForRender.CurrentExperience), StringUtils.FormatInt(gemstoneExperienceForRender.CurrentLevelExperienceLimit)));
		}

		/// <summary>
		/// Writes Unity rich text behind six leading spaces: the name in one colour, with a
		/// trailing colon when withDelimeter is true, then a space and the value in another colour.
		/// For example, Attack and 120 give Attack:&lt;/color&gt;
		/// &lt;color=#FFFC35FF&gt;120&lt;/color&gt;.
		/// </summary>
		private static void SetColorizedParameter(Text text, string parameterName, string parameterValue, bool withDelimeter)
		{
			text.text = string.Format("      <color=#46E9FEFF>{0}{1}</color> <color=#FFFC35FF>{2}</color>", parameterName, withDelimeter ? ":" : string.Empty, parameterValue);
		}
	}
}
