/*
 * Fills the info panel for a gem scroll: its header, the chance bonus as a percentage, a rarity
 * caption and a rarity-coloured panel. Init casts the data, marks it Selected and reuses one child
 * GemScrollView with its counter hidden. It then looks up the panel colour by scroll type in the
 * inspector-set _colors array. The stored data then drives sharing to chat.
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
	public class GemScrollInfoView : GemItemInfoView
	{
		[SerializeField]
		private GemScrollView _scrollViewPrefab;

		[SerializeField]
		private Transform _scrollViewContainer;

		[SerializeField]
		private Text _gemScrollHeader;

		[SerializeField]
		private Text _chanceText;

		[SerializeField]
		private Image _rarityPanel;

		[SerializeField]
		private Text _gemScrollRarityText;

		[SerializeField]
		private GemScrollTypeColor[] _colors;

		private GemScrollView _scrollView;

		private GemScrollData _scrollData;

		/// <summary>
		/// Inspector entry that pairs a scroll resource type with its panel colour.
		/// </summary>
		[System.Serializable]
		public struct GemScrollTypeColor
		{
			public ResourceType GemScrollType;
			public Color Color;
		}

		public override void Init(GemDragItemData data)
		{
			_scrollData = data as GemScrollData;

			if (_scrollData == null)
			{
				Logger.Error("GemScrollInfoView.init wrong data");
				return;
			}

			_scrollData.State = GemScrollData.StateType.Selected;

			if (_scrollView == null)
			{
				_scrollView = Instantiate(_scrollViewPrefab);
				_scrollView.transform.SetParent(_scrollViewContainer, false);
			}

			_scrollView.Init(_scrollData);
			_scrollView.HideCounter();
			_scrollView.SetReceivedBackground(true);

			_gemScrollHeader.text = Localization.Get("LID.GemScrollInfoDialog.Header", Localization.Get(DataHelper.GetResourceDescription(_scrollData.GemScroll.Type).Name));

			var chanceParameters = DataHelper.Gemstones.GetGemScrollChance(_scrollData.GemScroll.Type);
			// The chance is a fraction scaled to whole percent; for example, a chance of 0.15
			// becomes 15 before it is formatted into the +{0}% text.
			int chance = MathUtils.RoundToInt(chanceParameters.Chance * 100);

			_chanceText.text = string.Format("+{0}%", StringUtils.FormatInt(chance));
			_gemScrollRarityText.text = Localization.Get(GetGemScrollRarityText(_scrollData.GemScroll.Type));
			// First throws when no _colors entry matches, so every scroll type shown needs an
			// entry.
			_rarityPanel.color = _colors.First(c => c.GemScrollType == _scrollData.GemScroll.Type).Color;
		}

		public override bool IsShareToChatButtonVisible()
		{
			return Game.IsOurNormalLocation() && _scrollData != null && _scrollData.GemScroll != null;
		}

		public override void HandleShareToChat(ShareToChatDialogButtons buttonsType)
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<Sh.UnityUI.Dialogs.ShareToChat.ShareToChatDialog>();
			dialog.Init(new ShareResourceController(_scrollData.GemScroll.Type, _scrollData.Count(), buttonsType, _scrollData.GemScroll.GetRarity()));
		}

		/// <summary>
		/// Maps each of the five scroll rarity types to its caption key. Any other type returns
		/// string.Empty.
		/// </summary>
		public static string GetGemScrollRarityText(ResourceType type)
		{
			switch (type)
			{
				case ResourceType.GEM_SCROLL_COMMON:
					return "LID.GemScrollInfoDialog.CommonGemScroll";
				case ResourceType.GEM_SCROLL_UNCOMMON:
					return "LID.GemScrollInfoDialog.UncommonGemScroll";
				case ResourceType.GEM_SCROLL_RARE:
					return "LID.GemScrollInfoDialog.RareGemScroll";
				case ResourceType.GEM_SCROLL_EPIC:
					return "LID.GemScrollInfoDialog.EpicGemScroll";
				case ResourceType.GEM_SCROLL_LEGENDARY:
					return "LID.GemScrollInfoDialog.LegendaryGemScroll";
				default:
					return string.Empty;
			}
		}
	}
}
