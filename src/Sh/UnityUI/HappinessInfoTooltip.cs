/*
 * Builds the happiness tooltip. On Awake it places a marker along the happiness scale in
 * proportion to current over max happiness. It fills the per-grade coefficient labels, and greys
 * out the premium scale segment unless the additional-happiness feature is present. It adds one
 * effect row per bonus description to a grid, then caps the grid's height by its row count.
 * Clicking the scale shows or hides the detail panel.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	class HappinessInfoTooltip : BaseTooltip
	{
		[SerializeField]
		private RectTransform _marker;
		[SerializeField]
		private RectTransform _infoPart;
		[SerializeField]
		private GridLayoutGroup _effectsGrid;
		[SerializeField]
		private LayoutElement _effectBonusesRect;
		[SerializeField]
		private GameObject _effectDescriptionPrefab;
		[SerializeField]
		private Text _labelText;
		[SerializeField]
		private Rect _markerRect;
		[SerializeField]
		private Rect _premiumMarkerRect;
		[SerializeField]
		private Text[] _scaleCoefficients;
		[SerializeField]
		private RectTransform _premiumIcon;
		[SerializeField]
		private Image _premiumScaleSegment;

		private bool _opened;

		protected override void Awake()
		{
			base.Awake();

			SetMarkerPosition();
			InitScale();
			InitDescriptions();

			// This runs after InitDescriptions so childCount includes the new rows; e.g. 30-pixel
			// cells and 4 rows cap a preferred height of 200 at 120.
			float maxHeight = _effectsGrid.cellSize.y * _effectsGrid.transform.childCount;
			_effectBonusesRect.preferredHeight = Math.Min(_effectBonusesRect.preferredHeight, maxHeight);

			var key = Localization.Get("LID.Happiness.TooltipLabel");
			_labelText.text = string.Format(key, Game.Instance.Location.UnitsCounter.CurrentUnitsCount, Game.Instance.Location.UnitsCounter.MaxUnitsCount);
		}

		private void SetMarkerPosition()
		{
			int current = Game.Instance.Location.Happiness.GetCurrent();

			bool hasPremium = Main.Instance.Session.Features.HasFeature(Settings.LocationFeature.Types.FeatureType.ADDITIONAL_HAPPINESS);
			Rect rect = hasPremium ? _premiumMarkerRect : _markerRect;

			// The premium rect is used when the feature is owned; e.g. x 10, width 400, current 50
			// of max 200 gives 10 + 400 * 50 / 200 = 110.
			_marker.anchoredPosition = new Vector2(
				rect.x + rect.width * current / Game.Instance.Location.Happiness.GetMax(),
				rect.y);
		}

		private void InitScale()
		{
			var scaleGradesList = DataHelper.GetHappiness().ScaleGradesList;
			for (int i = 0; i < scaleGradesList.Count; i++)
			{
				HappinessScaleGrade grade = scaleGradesList[i];
				// Only each grade's first bonus is shown, and grades beyond the label array get no
				// label.
				var bonus = grade.BonusesList[0];
				float coefficient = bonus.Coefficient;
				if (_scaleCoefficients.Length > i)
				{
					// 0.15 gives "+15%", -0.1 gives "-10%" from the number's own sign, and 0 gives
					// "0%".
					_scaleCoefficients[i].text = (coefficient>0 ? "+" : String.Empty) + (int)Mathf.Round(coefficient*100) + "%";
				}
			}

			bool hasPremium = Main.Instance.Session.Features.HasFeature(Settings.LocationFeature.Types.FeatureType.ADDITIONAL_HAPPINESS);
			_premiumIcon.gameObject.SetActive(!hasPremium);
			_premiumScaleSegment.material = (hasPremium ? Main.Instance.MaterialsCollection.DefaultUIMaterial : Main.Instance.MaterialsCollection.DesaturateMaterial);
		}

		private void InitDescriptions()
		{
			IList<BonusEffectDescription> descriptionsList = DataHelper.GetHappiness().EffectDescriptionsList;
			foreach (BonusEffectDescription description in descriptionsList)
			{
				float bonusCoefficient = Game.Instance.Location.Happiness.GetBonusCoefficient(description.Type);
				
				// Effects tied to a resource are skipped when the owner's max amount of it is zero
				// or less.
				if (BonusCoefficientManager.ResourceTypeByBonusType(description.Type) is ResourceType resource)
				{
					int currentGroomAmount = Game.Instance.Location.LocationOwnerResources.Max.Opt(resource, 0);
					if (currentGroomAmount <= 0)
						continue;
				}

				int value = (int)Math.Round(bonusCoefficient * 100);
				// A zero value gets no sign; e.g. 25 with Negative set reads "- 25%".
				string v = (value == 0) ? string.Empty : (description.Negative ? "- " : "+ ");
				v = v + value + "%";
				BonusEffectdescriptionView ui = Instantiate(_effectDescriptionPrefab).GetComponent<BonusEffectdescriptionView>();
				ui.Init(description.Icon, Localization.Get(description.Description), v);
				// Passing false keeps the prefab's local layout, so the grid places the row.
				ui.transform.SetParent(_effectsGrid.transform, false);
			}
		}

		public void OnScaleClick()
		{
			Open(!_opened);
		}

		private void Open(bool open)
		{
			_opened = open;
			_infoPart.gameObject.SetActive(open);
		}

		public override bool ShouldBeFullScreenAligned()
		{
			return true;
		}
	}
}
