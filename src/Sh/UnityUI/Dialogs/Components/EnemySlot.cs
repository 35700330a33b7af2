/*
 * Shows one enemy in a slot: a portrait, a battle-class icon and a plain or boss frame. The slot
 * is filled either from a battle object, whose mob settings are looked up by the unit's source id,
 * or straight from mob settings. Both paths hide the class icon and its backing when the class has
 * no icon. A click opens a description dialog built from the unit if one was set, otherwise from
 * the settings.
 */
using System;
using Scripts.UnityUI.Dialogs;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Components
{
	public class EnemySlot : MonoBehaviour
	{
		[SerializeField] private RawImage _enemyPhoto;
		[SerializeField] private Image    _classImage;
		[SerializeField] private Image    _simpleFrame;
		[SerializeField] private Image    _bossFrame;
		[SerializeField] private RectTransform _classIconBack;
		
		/// <summary>
		/// Stays null when only settings were given. SetEnemy(MobSettings) does not clear it, so a
		/// unit set earlier still decides what OnClick passes on.
		/// </summary>
		private BattleObject _unit;
		private MobSettings  _mobSettings;
		private BattleClass _battleClass;
		
		public bool UsePortalSkinInDescription = false;
		
		public void SetEnemy(BattleObject unit)
		{
			_unit        = unit;
			// ExtractSettings reads _unit, so _unit must be assigned before this call.
			_mobSettings = ExtractSettings();
			_battleClass = DataHelper.GetBattleClass(_mobSettings.BattleClass);

			UnitPhotoComponent.Apply(_enemyPhoto, unit, UnitPhotoSettings.Default.DestroyUnit());
			
			if (string.IsNullOrEmpty(_battleClass.Icon))
			{
				_classImage.gameObject.SetActive(false);
				_classIconBack.gameObject.SetActive(false );
			}
			else
			{
				_classImage.gameObject.SetActive(true);
				_classIconBack.gameObject.SetActive(true);
				_classImage.sprite = Main.Instance.SpriteStorages.BattleClasses.GetSprite(_battleClass.Icon);
			}

			UpdateFrameState();
		}

		public void SetEnemy( MobSettings mobSettings )
		{
			_mobSettings = mobSettings;
			_battleClass = DataHelper.GetBattleClass(_mobSettings.BattleClass);
			
			if (!String.IsNullOrEmpty(_mobSettings.Icon))
			{
				// If the icon can't be applied, the error is logged and the photo keeps whatever
				// it showed before.
				if (!UIUtils.SetSpriteToRawImage(_enemyPhoto, Main.Instance.ResourcesManager.Icons.Get(_mobSettings.Icon)))
					Log.Logger.ErrorFormat("[MobSettings] Wrong icon {0}", _mobSettings.Icon);
			}
			else
				Log.Logger.WarningFormat("Mob Settings {0} - empty icon!", mobSettings.Id);
			
			if (string.IsNullOrEmpty(_battleClass.Icon))
			{
				_classImage.gameObject.SetActive(false);
				_classIconBack.gameObject.SetActive(false );
			}
			else
			{
				_classImage.gameObject.SetActive(true);
				_classIconBack.gameObject.SetActive(true);
				_classImage.sprite = Main.Instance.SpriteStorages.BattleClasses.GetSprite(_battleClass.Icon);
			}

			UpdateFrameState();
		}
		
		private void UpdateFrameState()
		{
			// Exactly one frame is shown: the boss frame only for MOBBOSS, the simple frame for
			// every other class.
			bool isBoss = _mobSettings.BattleClass == BattleClassType.MOBBOSS;
			
			_simpleFrame.gameObject.SetActive(!isBoss );
			_bossFrame.  gameObject.SetActive( isBoss );
		}
		
		public void OnClick()
		{
			var dlg = Main.Instance.GuiManager.ShowDialog<PveMobDescription>();
			if (_unit != null)
				dlg.Init(_unit, _battleClass, _mobSettings.Description);
			else
				dlg.Init(_mobSettings, _battleClass, _mobSettings.Description);
		}

		public MobSettings ExtractSettings()
		{
			// Throws before SetEnemy changes any visuals, so a battle object without a unit leaves
			// the slot as it was.
			if (!_unit.HasUnit)
			{
				throw new Exception("invalid battleObject. Can't find Battle Unit");
			}

			var unit = _unit.Unit;
			var id   = unit.SourceId;
			return DataHelper.GetMobSettings(id);
		}
	}
}
