using Sh.ResourceLoading.Icons;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    /// <summary>
    /// Chest content view of an animal: its name and its icon, loaded like the animal reward slot.
    /// </summary>
    public class ChestRewardAnimal : MonoBehaviour
    {
        [SerializeField] private Image _icon;
        [SerializeField] private Text _name;

        public void Init(int animalId)
        {
            Animal animal = DataHelper.Animals.GetById(animalId);
            _name.text = Localization.Get(animal.Name);
            _icon.enabled = false;
            RawIconLoader.Load(_icon, animal.IconRewardGot, () => { _icon.enabled = true; });
        }
    }
}
