/*
 * Shows a unit reward with its photo, an optional potential badge and an optional single-stat
 * view. Init must run first, because InitStat reads the stored unit. Init also hides the stat
 * view, so a stat appears only when InitStat follows it. Semi-transparent mode hides both the name
 * text and the stat view, and clicking opens the unit info dialog.
 */
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI
{
	public class UnitRewardSlot : BaseRewardSlot
	{
		[SerializeField]
		private RawImage _photo;

		[SerializeField]
		private Text _potential;

		[SerializeField]
		private GameObject _potentialGameObject;

		[SerializeField]
		private GameObject _textObject;

		[Header("StatView")]
		[SerializeField]
		private GameObject _statObject;

		[SerializeField]
		private Image _statImage;

		[SerializeField]
		private Text _statValueLabel;
		
		private UnitEntry _unit;

		public void Init(UnitEntry unit)
		{
			_unit = unit;
			UnitPhotoComponent.Apply(_photo, unit);

			var potential = DataHelper.GetPotential(unit.PotentialId);
			// Without potential data, the badge object is hidden rather than left showing an old
			// value.
			if (potential != null)
			{
				_potential.text = Mathf.RoundToInt(potential.Id).ToString();
				_potentialGameObject.SetActive(true);
			}
			else
			{
				_potentialGameObject.SetActive(false);
			}

			_statObject.SetActive(false);
		}

		public void InitStat(UnitStat stat)
		{
			var statValue = _unit.BaseStatsList.FirstOrDefault(element => element.Type == stat);
			// A stat the unit doesn't have is only logged, and the stat view stays hidden as Init
			// left it.
			if (statValue == null)
			{
				Log.Logger.WarningFormat("rewarded unit: unknown base stat: {0}", stat);
				return;
			}

			_statObject.SetActive(true);
			_statImage.sprite = Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(statValue.Type);
			// The raw float is converted through the stat data, and the label shows the exact
			// integer form of the converted value.
			var valueView = ParameterValue.CreateFromFloat(DataHelper.StatData, statValue.Type, statValue.Value);
			_statValueLabel.text = StringUtils.FormatInt(valueView.ExactInt());
		}

		public override void SetSemiTransparent()
		{
			base.SetSemiTransparent();

			_textObject.SetActive(false);
			// Both the name and the stat view are hidden in this mode, and Init does not turn the
			// name back on.
			_statObject.SetActive(false);
		}

		protected override void HandleClick()
		{
			NewUnitInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<NewUnitInfoDialog>();
			dialog.Init(_unit);
		}
		
		public override void SetNameVisible(bool visible)
		{
			_textObject.SetActive(visible);
		}
}
}
