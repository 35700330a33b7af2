/*
 * Reward slot that shows an animal. Init looks the animal up by id and sets its localized name at
 * once. A throbber shows while the icon loads, and the load callback swaps the throbber for the
 * icon.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.ResourceLoading.Icons;
using Sh.Settings;

namespace Sh.UnityUI
{
    public class AnimalRewardSlot : BaseRewardSlot
    {
        [SerializeField] private Image _icon;
        [SerializeField] private Text _name;
        [SerializeField] private GameObject _throbber;

        private Animal _animal;

        public Animal Animal
        {
            get { return _animal; }
        }

        public void Init(int animalId)
        {
            _animal = DataHelper.Animals.GetById(animalId);
            
            _name.text = Localization.Get(_animal.Name);
            _throbber.SetActive(true);
            
            // The icon stays hidden until the load callback enables it, so nothing is drawn in its
            // place while loading.
            _icon.enabled = false;
            RawIconLoader.Load(_icon, _animal.IconRewardGot, () =>
            {
                _icon.enabled = true;
                _throbber.SetActive(false);
            });
        }

        public override void SetNameVisible(bool visible)
        {
            _name.gameObject.SetActive(visible);
        }
    }
}
