/*
 * Shows one unit in the battle statistics list, with a photo, a class icon, a boss or normal frame
 * and a background tint, and opens a mob description dialog when clicked. Init with a battle
 * object looks up mob settings from the unit's source id and derives the class icon and frame from
 * them; Init with a view entry only applies the photo.
 */
using System;
using Scripts.UnityUI.Dialogs;
using Sh.Data.Mobs;
using Sh.ServerInteraction;
using Sh.Units;
using Sh.UnityUI.Dialogs.Components.Slots.Enemy;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.BattleStatistic
{
    public class BattleStatisticUnitSlot : MonoBehaviour
    {
        [SerializeField]
        private RawImage _unitPhoto;
        [SerializeField]
        private Image _classImage;
        [SerializeField]
        private Image _simpleFrame;
        [SerializeField]
        private GameObject _bossFrame;
        [SerializeField]
        private RectTransform _classIconBack;
        [SerializeField]
        private Image _backLayer;

        private BattleObject _battleObject;
        private IMobSettings _mobSettings;
        private Settings.BattleClass _battleClass;

        public void InitColor(Color backgroundColor)
        {
            _backLayer.color = backgroundColor;
        }

        public void Init(UnitViewEntry unit)
        {
            // Resets the UV rect to the full texture before the photo is applied.
            _unitPhoto.uvRect = new Rect(0, 0, 1, 1);
            UnitPhotoComponent.Apply(_unitPhoto, unit);
        }

        /// <summary>
        /// Throws through ExtractSettings when the battle object has no unit. With no settings the
        /// class icon is left as it was and the frame is set to the non-boss one.
        /// </summary>
        public void Init(BattleObject unit)
        {
            _unitPhoto.uvRect = new Rect(0, 0, 1, 1);

            _battleObject = unit;
            _mobSettings = ExtractSettings();
            
            if (_mobSettings != null)
                SetBattleClass(_mobSettings.GetBattleClassType());
            
            UnitPhotoComponent.Apply(_unitPhoto, unit, UnitPhotoSettings.Default.DestroyUnit());
            UpdateFrameState();
        }

        /// <summary>
        /// NONE hides the icon backing and leaves _battleClass unchanged; a class without an icon
        /// name hides both icon and backing; otherwise both are shown with the sprite looked up by
        /// that name.
        /// </summary>
        public void SetBattleClass(Settings.BattleClassType battleClassType)
        {
            if (battleClassType == Settings.BattleClassType.NONE)
            {
                _classIconBack.gameObject.SetActive(false);
                return;
            }
            _battleClass = DataHelper.GetBattleClass(battleClassType);
            if (string.IsNullOrEmpty(_battleClass.Icon))
            {
                _classImage.gameObject.SetActive(false);
                _classIconBack.gameObject.SetActive(false);
            }
            else
            {
                _classIconBack.gameObject.SetActive(true);
                _classImage.gameObject.SetActive(true);
                _classImage.sprite = Main.Instance.SpriteStorages.BattleClasses.GetSprite(_battleClass.Icon);
            }
        }

        private void UpdateFrameState()
        {
            // Missing settings count as not a boss, so the simple frame is shown.
            var isBoss = _mobSettings != null && _mobSettings.IsBoss();
            _simpleFrame.gameObject.SetActive(!isBoss);
            _bossFrame.SetActive(isBoss);
        }

        /// <summary>
        /// Only the battle-object path is ever set by Init, and it passes a null description
        /// when no settings exist.
        /// </summary>
        public void OnClick()
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<PveMobDescription>();
            if (_battleObject != null)
                dialog.Init(_battleObject, _battleClass, _mobSettings?.GetDescription());
            else if (_mobSettings != null)
                dialog.Init(new EnemySlotMobSettingsViewModel(_mobSettings), _battleClass, _mobSettings.GetDescription());
        }
        
        /// <summary>
        /// Needs _battleObject, so it works only after Init(BattleObject) has stored it; it throws
        /// when that object holds no unit and otherwise maps the unit's source id to mob settings.
        /// </summary>
        public IMobSettings ExtractSettings()
        {
            if (!_battleObject.HasUnit)
                throw new Exception("invalid battleObject. Can't find Battle Unit");

            var battleUnit = _battleObject.Unit;

            var id = battleUnit.SourceId;
            return DataHelper.GetMobSettings(id);
        }
    }
}
