/*
 * Switches the shop button between a default sprite and an animal sprite that points the player
 * toward animal goods. The animal sprite needs all of these: animal icon settings, the normal
 * location, a throne room grade at the configured level, no owned animals, a visible animal good,
 * and less than a full display period since animal goods were first seen. Inside that period the
 * icon shows in windows of ShowIconPeriod, separated by gaps of DoNotShowIconPeriod. Timestamps
 * use server time and are kept in account-dependent shared data. Start records the first-seen time
 * before the first refresh.
 */
using System.Linq;
using Sh.Settings;
using Sh.Shop;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ShopButtonIconSwitcher : MonoBehaviour
    {
        [SerializeField] private Image _icon;
        [SerializeField] private Sprite _defaultSprite;
        [SerializeField] private Sprite _animalSprite;

        /// <summary>
        /// Server time when an animal good was first seen; written once and never overwritten.
        /// </summary>
        private const string FirstSeenAnimalKey = "ShopButtonIconSwitcher.FirstSeenAnimalKey";

        /// <summary>
        /// Server time when the current animal-icon window began.
        /// </summary>
        private const string LastAnimalIconShownTimestampKey =
            "ShopButtonIconSwitcher.LastAnimalIconShownTimestampKey";

        private void Start()
        {
            // Saving first comes before the refresh so that TimeFromFirstAvailableAnimal measures
            // from the stored time.
            SaveAvailableAnimalGoodsTimestamp();
            RefreshIcon();
        }

        private void OnEnable()
        {
            // Animals are only touched on the normal location; OnDisable uses the same guard for
            // the matching unsubscribe.
            if (!Game.IsOurNormalLocation())
            {
                return;
            }
            Game.Instance.Location.Animals.AnimalAdded += OnAnimalAdded;
            RefreshIconIfExists();
        }

        private void OnDisable()
        {
            if (!Game.IsOurNormalLocation())
            {
                return;
            }
            Game.Instance.Location.Animals.AnimalAdded -= OnAnimalAdded;
        }

        private void OnAnimalAdded(Animal obj)
        {
            RefreshIconIfExists();
        }

        /// <summary>
        /// Only re-evaluates while the animal sprite is up, so a newly added animal switches it
        /// back to default; it never switches the default icon to the animal here.
        /// </summary>
        private void RefreshIconIfExists()
        {
            if (IsAnimalIconDisplayed())
            {
                RefreshIcon();
            }
        }

        private void RefreshIcon()
        {
            bool shouldDisplayAnimal = ShouldDisplayAnimal();
            _icon.sprite = shouldDisplayAnimal ? _animalSprite : _defaultSprite;
            if (shouldDisplayAnimal)
            {
                SaveIconShownTimestamp();
            }
        }

        private bool ShouldDisplayAnimal()
        {
            if (!DataHelper.GlobalSettings.HasShopButtonAnimalIcon)
            {
                Sh.Utils.Log.Logger.Warning("ShopButtonIconSwitcher.RefreshIcon no ShopButtonAnimalIcon settings");
                return false;
            }
            if (Game.IsNotOurNormalLocation())
            {
                return false;
            }
            if (Game.Instance.Location.Rooms.GetThroneRoomGrade() <
                DataHelper.GlobalSettings.ShopButtonAnimalIcon.ShowAnimalOnButtonLevel)
            {
                return false;
            }
            if (Game.Instance.Location.Animals.GetAll().Any())
            {
                return false;
            }
            if (!HasAnimalShopGood())
            {
                return false;
            }
            // With no first-seen key, the elapsed time is 0, so this check passes.
            if (TimeFromFirstAvailableAnimal() >= GetFullDisplayPeriod())
            {
                return false;
            }
            // Never shown before: show now, and RefreshIcon stores the time that starts the first
            // window.
            if (!AnimalIconWasShown())
            {
                return true;
            }
            // Example: ShowIconPeriod 100 and DoNotShowIconPeriod 200, last window started at T.
            // The icon shows until T+100, hides from T+100 through T+300, and shows again after
            // T+300.
            return ShouldContinueShowAnimalIcon() || ShouldShowAnimalIconAgain();
        }

        private void SaveAvailableAnimalGoodsTimestamp()
        {
            if (SharedData.AccountDependent.Contains(FirstSeenAnimalKey))
            {
                return;
            }

            if (HasAnimalShopGood())
            {
                // Skipped when no animal good is visible, so a later Start may record it instead.
                SharedData.AccountDependent.SaveInt(FirstSeenAnimalKey, GameTime.ServerTime);
            }
        }

        public static bool HasAnimalShopGood()
        {
            return ShopManager.GetShop<NormalShop>().GetAllVisibleGoods()
                .Any(entity => entity is AnimalGoodEntity);
        }

        private void SaveIconShownTimestamp()
        {
            // Only stamps at the start of a window; during a continuing window the old time stays,
            // so the window ends on schedule.
            if (!AnimalIconWasShown() || ShouldShowAnimalIconAgain())
            {
                SharedData.AccountDependent.SaveInt(LastAnimalIconShownTimestampKey, GameTime.ServerTime);
            }
        }

        private static int TimeFromFirstAvailableAnimal()
        {
            // Falls back to the current time, which makes the difference 0.
            var firstTimestamp = SharedData.AccountDependent.LoadInt(FirstSeenAnimalKey, GameTime.ServerTime);
            return GameTime.ServerTime - firstTimestamp;
        }

        private static bool AnimalIconWasShown()
        {
            return SharedData.AccountDependent.Contains(LastAnimalIconShownTimestampKey);
        }

        private bool ShouldContinueShowAnimalIcon()
        {
            return AnimalIconWasShown() &&
                   GameTime.ServerTime - SharedData.AccountDependent.LoadInt(LastAnimalIconShownTimestampKey, 0) <
                   GetShowIconPeriod();
        }

        private bool ShouldShowAnimalIconAgain()
        {
            return AnimalIconWasShown() && GameTime.ServerTime -
                   SharedData.AccountDependent.LoadInt(LastAnimalIconShownTimestampKey, 0) >
                   GetShowIconPeriod() + GetDoNotShowIconPeriod();
        }

        private static int GetFullDisplayPeriod()
        {
            return DataHelper.GlobalSettings.ShopButtonAnimalIcon.FullDisplayPeriod;
        }

        private static int GetShowIconPeriod()
        {
            return DataHelper.GlobalSettings.ShopButtonAnimalIcon.ShowIconPeriod;
        }

        private static int GetDoNotShowIconPeriod()
        {
            return DataHelper.GlobalSettings.ShopButtonAnimalIcon.DoNotShowIconPeriod;
        }

        private bool IsAnimalIconDisplayed()
        {
            // Display state is read from the current sprite rather than kept in a separate flag.
            return _icon.sprite == _animalSprite;
        }
    }
}
