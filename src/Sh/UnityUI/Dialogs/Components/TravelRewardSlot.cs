/*
 * Fills one reward slot's icon from a chest, a resource amount or an equipment entry, with the
 * overload chosen by the reward's type.
 */
namespace Sh.UnityUI.Dialogs.Components
{
    public class TravelRewardSlot : UnityEngine.MonoBehaviour
    {
        [UnityEngine.SerializeField]
        private UnityEngine.UI.Image _icon;
        [UnityEngine.SerializeField]
        private UnityEngine.RectTransform _amountBack;
        [UnityEngine.SerializeField]
        private UnityEngine.UI.Text _amount;

        public void Init(Sh.Settings.Chest chest)
        {
            _icon.sprite = chest.GetIcon();
        }

        public void Init(Sh.Settings.Resources.Types.ResourceValue resource)
        {
            _icon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetQuantityResourceSprite(resource.Type);
            ((UnityEngine.Component)_amountBack).gameObject.SetActive(true);
            _amount.text = StringUtils.FormatInt(resource.Value);
        }

        public void Init(Sh.Settings.EquipmentEntry equipmentEntry)
        {
            // The icon comes from the entry's equipment tier, while the equipment itself is looked
            // up by its own id for rarity.
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(DataHelper.EquipmentData.GetEquipmentTier(equipmentEntry.TierId).Icon);
            Sh.Settings.Equipment equipment = DataHelper.EquipmentData.GetEquipment(equipmentEntry.EquipmentId);
            InitRarity(equipment);
        }

        private void InitRarity(Settings.Equipment equipment)
        {
        }
    }

}
