/*
 * Fills one carousel row that shows either a battle or a phase header, depending on which field of
 * the data is set. Each content view is created from its prefab on first need, stretched over the
 * row and then reused, and the other view is hidden, so a recycled row can switch kinds. The row
 * height and light background change with the kind, and the top delimiter follows the data's flag.
 */
using UnityEngine;
using UnityEngine.UI;

using Sh.UI;
using Sh.Utils.Log;

using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui {
	public class TourneyDialogBattlePanelCarouselItem : CarouselItem<TourneyDialogBattlePanelCarouselItemData> {
		
		public override TourneyDialogBattlePanelCarouselItemData Data { get; protected set; }

		[SerializeField] private GameObject _topDelimiter;

		[SerializeField] private float _battleHeight;
		[SerializeField] private float _phaseHeight;

		[SerializeField] private LayoutElement _layoutElement;

		[SerializeField]private GameObject _lightBackground;

		[SerializeField] private TourneyDialogBattlePanelCarouselItemContentBattle _battleContentPrefab;
		[SerializeField] private TourneyDialogBattlePanelCarouselItemContentPhase _phaseContentPrefab;

		private TourneyDialogBattlePanelCarouselItemContentBattle _battleContent;
		private TourneyDialogBattlePanelCarouselItemContentPhase _phaseContent;
		
		public override void Init(TourneyDialogBattlePanelCarouselItemData data) {
			Data = data;
			// Battle data takes precedence when both fields are set. The light background marks
			// battles that include the session owner.
			if (Data.AsBattleInfo != null) {
				_layoutElement.preferredHeight = _battleHeight;
				if (_battleContent == null) {
					_battleContent = Instantiate(_battleContentPrefab, transform, false);
					_battleContent.GetComponent<RectTransform>().SetAnchorsToFullRect();
				}
				
				if (_phaseContent != null) _phaseContent.gameObject.SetActive(false);
				_battleContent.gameObject.SetActive(true);
				
				_battleContent.Init(Data.AsBattleInfo);
				_lightBackground.SetActive(Data.AsBattleInfo.ContainsSessionOwner());
			} else if (Data.AsPhase != null) {
				// Phase headers always use the light background.
				_lightBackground.SetActive(true);
				
				_layoutElement.preferredHeight = _phaseHeight;
				if (_phaseContent == null) {
					_phaseContent = Instantiate(_phaseContentPrefab, transform, false);
					_phaseContent.GetComponent<RectTransform>().SetAnchorsToFullRect();
				}

				if (_battleContent != null) _battleContent.gameObject.SetActive(false);
				_phaseContent.gameObject.SetActive(true);
				_phaseContent.Init(Data.AsPhase);
			} else {
				Logger.Error("TourneyDialogBattlePanelCarouselItem.Init empty data");
				Clear();
			}

			_topDelimiter.SetActive(data.ShowTopDelimiter);
		}

		public override void Clear() {
			if (_battleContent != null) _battleContent.gameObject.SetActive(false);
			if (_phaseContent != null) _phaseContent.gameObject.SetActive(false);
		}
	}
}
