/*
 * Explains one unit aspect in a tooltip, set up through one of three Init methods: power,
 * potential or a stat class. Awake hides the production, time reduction and best-equipment panels,
 * and only InitForClass turns them on when the stat calls for them. For an editable unit,
 * InitForClass also builds a best-equipment controller. OnWearBestEquipmentClicked later uses that
 * controller to swap in candidates, remove unsuitable items and ask the owning dialog to animate
 * the swaps.
 */
using System;
using System.Linq;
using Sh.Settings;
using Sh.UnityUI.Dialogs.UnitInfo;
using Sh.Units.Stats;
using Log = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
	using UnityEngine;
	using UnityEngine.UI;

	public class UnitAspectsTooltip : BaseTooltip
	{
		/// <summary>
		/// Serializable so the grouped label references can be assigned in the Unity inspector.
		/// </summary>
		[Serializable]
		private struct ProductionLayout
		{
			public RectTransform Layout;
			public Text ParameterDescriptionLabel;
			public Text BaseValueLabel;
			public Text ModifierValueLabel;
		}

		[Serializable]
		private struct WearBestEquipmentLayout
		{
			public GameObject Root;
			public Text DescriptionLabel;
			public Button Button;
		}
		
		[Serializable]
		private struct TimeReductionLayout
		{
			public RectTransform _layout;
			public Text _label;
			public Text _value;
		}

		// Assigned from the Editor
		[SerializeField]
		private Text _title;
		[SerializeField]
		private Image _icon;
		[SerializeField]
		private TextWithIcon _description;
		[SerializeField]
		private GameObject _powerBattleClassElement;
		[SerializeField]
		private ProductionLayout _production;
		[SerializeField]
		private TimeReductionLayout _timeReduction;
		[SerializeField]
		private WearBestEquipmentLayout _wearBestEquipmentPanel;

		/// <summary>
		/// Set only by InitForClass, and the controller only for an editable unit; both stay null
		/// otherwise.
		/// </summary>
		private UnitInfoDialog _ownerDialog;
		private WearBestEquipmentController _wearBestEquipment;
		
		protected override void Awake()
		{
			base.Awake();
			_wearBestEquipmentPanel.Root.SetActive(false);
		    _production.Layout.gameObject.SetActive(false);
		    _timeReduction._layout.gameObject.SetActive(false);
		}

		public void InitForPower()
		{
			_title.text = Localization.Get("LID.UnitInfo.Power");
			_icon.gameObject.SetActive(false);
			_powerBattleClassElement.SetActive(false);

			_description.text = Localization.Get("LID.UnitPowerHint");
		}

		public void InitForPotential(int potential)
		{
			// Keys are built from the number, so potential 3 reads LID.Potential3 and
			// LID.Potential3.Description.
			_title.text = Localization.Get($"LID.Potential{potential}");
			_icon.gameObject.SetActive(false);

			_description.text = Localization.Get($"LID.Potential{potential}.Description");
		}

		public void InitForClass(UnitInfoDialog ownerDialog, UnitStatDescription unitStatDescription)
		{
			_ownerDialog = ownerDialog;
			var stats = _ownerDialog.GetUnitStats();

			_powerBattleClassElement.SetActive(false);

			_title.text = Localization.Get(unitStatDescription.Name);
			_icon.sprite = Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(unitStatDescription.Type);

			var hasDescription = !string.IsNullOrEmpty(unitStatDescription.Description);
			_description.text = hasDescription ? Localization.Get(unitStatDescription.Description) : string.Empty;

			var isProduction = UnitStatToProductionCoefficientMap.IsProduction(unitStatDescription.Type);
			_production.Layout.gameObject.SetActive(isProduction);
			if (isProduction)
			{
				var productionCoeffPair = UnitStatToProductionCoefficientMap.GetProductionCoefficient(unitStatDescription.Type);
				var baseVal = stats.GetBase(unitStatDescription.Type);
				var totalVal = stats.GetBaseWithModifiers(unitStatDescription.Type);
				var extraVal = totalVal - baseVal;

				// Both parts are scaled by the stat's production coefficient and rounded: with a
				// coefficient of 2, base 10 and total 13, the base label gets 20 and the modifier
				// gets 6 with a plus sign.
				var productionBaseVal = Mathf.RoundToInt(productionCoeffPair.Value * baseVal.AsFloat());
				var productionExtraVal = Mathf.RoundToInt(productionCoeffPair.Value * extraVal.AsFloat());

				_production.ParameterDescriptionLabel.text = $"{Localization.Get("LID.Parameters.Production")}:";
				_production.BaseValueLabel.text = StringUtils.FormatInt(productionBaseVal);
				// Only positive extras get a plus sign, and a zero extra hides the modifier label.
				_production.ModifierValueLabel.text = productionExtraVal > 0
					? $"+{StringUtils.FormatInt(productionExtraVal)}"
					: StringUtils.FormatInt(productionExtraVal);
				_production.ModifierValueLabel.gameObject.SetActive(productionExtraVal != 0);
			}

			if (unitStatDescription.Type == UnitStat.ALCHEMIST)
			{
				_timeReduction._label.text = $"{Localization.Get("LID.Parameters.TimeReduction")}:";
				_timeReduction._layout.gameObject.SetActive(true);
				// Shown with the same percent format as TimeReductionUnitTooltip, so 0.25 appears
				// as 25%.
				var timeReductionCoefficient = BonusCoefficientManager.CalclulateCraftTimeReductionCoefficientFromAlchemy(stats);
				_timeReduction._value.text = string.Format("{0:####.##}%", timeReductionCoefficient * 100.0f);
			}

			// The best-equipment panel appears only for an editable unit and only when the
			// controller reports something to do.
			if (ownerDialog.Context.IsEditableUnit)
			{
				_wearBestEquipment = new WearBestEquipmentController(_ownerDialog.Unit, unitStatDescription.Type);
				if (_wearBestEquipment.CanDoSomething())
				{
					_wearBestEquipmentPanel.Root.SetActive(true);
					var existsReplaceCandidate = _wearBestEquipment.GetReplaceCandidates().Any();
					_wearBestEquipmentPanel.DescriptionLabel.text = Localization.Get(existsReplaceCandidate
						? "LID.Parameters.BestEquipments.Exists"
						: "LID.Parameters.BestEquipments.Empty");

					// With no replacement candidates the button stays visible but is drawn with
					// the desaturated material.
					_wearBestEquipmentPanel.Button.image.material = existsReplaceCandidate
						? Main.Instance.MaterialsCollection.DefaultUIMaterial
						: Main.Instance.MaterialsCollection.DesaturateMaterial;
				}
			}
		}

		public void OnWearBestEquipmentClicked()
		{
			// Guards against a click when InitForClass never built the controller or there is
			// nothing left to do.
			if (_wearBestEquipment == null || !_wearBestEquipment.CanDoSomething())
			{
				Log.Warning("OnWearBestEquipmentClicked, but !CanDoSomething");
				return;
			}

			// Materialized once so the same candidate list drives both the replacements and the
			// animation.
			var replaceCandidates = _wearBestEquipment.GetReplaceCandidates().ToList();
			if (replaceCandidates.Count == 0)
			{
				// With nothing to replace, the tooltip stays open after the message.
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Parameters.BestEquipments.Empty"));
				return;
			}
			else
			{
				foreach (var candidate in replaceCandidates)
				{
					_wearBestEquipment.TryReplace(candidate);
				}

				// Unsuitable items are removed only after every candidate has been tried.
				_wearBestEquipment.TryRemoveNotSuitable();

				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Parameters.BestEquipments.Complete"));
				if (_ownerDialog != null)
				{
					_ownerDialog.PlayWearBestEquipmentsAnimation(replaceCandidates);
				}
			}

			Hide();
		}
	}
}
