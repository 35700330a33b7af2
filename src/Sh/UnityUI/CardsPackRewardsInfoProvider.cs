/*
 * Supplies a resource-info dialog with fixed content for a card pack reward. It gives a localized
 * title and description from fixed keys, the card pack sprite, a teal tint, and a count shown as
 * either one number or a min-max range. Every value comes from the two bounds passed to the
 * constructor or from constants, so repeated calls return the same result.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;

namespace Sh.UnityUI
{
    public class CardsPackRewardsInfoProvider : IResourceInfoProvider
    {
        /// <summary>
        /// Lower and upper bounds of the card amount, stored in the order the caller passes them.
        /// </summary>
        private readonly int _min;
        private readonly int _max;

        
        public CardsPackRewardsInfoProvider(int min, int max)
        {
            _min = min;
            _max = max;
        }
        
        public ReadOnlyCollection<KeyValuePair<string, IIconApplier>> GetCustomDescriptionContent()
        {
            return null;
        }
        
        public string GetSecondRowLocalizedDescription()
        {
            return string.Empty;
        }
        
        public string GetLocalizedName()
        {
            return Localization.Get("LID.CardsDropInfo.Title");
        }

        public SlotBackResource GetSlotBackResource()
        {
            return SlotBackResource.Convex;
        }
        
        public string GetLocalizedDescription()
        {
            return Localization.Get("LID.CardsDropInfo.Description");
        }
        
        /// <summary>
        /// Equal bounds collapse to one number, so (3, 3) gives "3" while (2, 5) gives "2-5", with
        /// each part formatted by FormatInt.
        /// </summary>
        public string GetFormattedCount()
        {
            if (_min == _max)
            {
                return _min.FormatInt();
            }
            return $"{_min.FormatInt()}-{_max.FormatInt()}";
        }
        
        public string YouGetDescription()
        {
            Utils.Log.Logger.Error("CardsPackRewardsInfoProvider.YouGetDescription not implemented");
            return string.Empty;
        }
        
        /// <summary>
        /// Only the pair (0, 0) counts as no amount. A range such as (0, 4) still counts as
        /// valuable, so the dialog keeps the count label.
        /// </summary>
        public bool HasValuableCount()
        {
            return !(_max == 0 && _min == 0);
        }
        
        public IIconApplier GetIcon()
        {
            return new SimpleIconApplier(Main.Instance.SpriteStorages.CardsPackSprite);
        }

        public float GetIconScale()
        {
            return 0.77f;
        }

        public bool IsChangeColorNeeded()
        {
            return true;
        }

        /// <summary>
        /// The components are 0-1 floats, so 188/255 and 203/255 give a teal with no red; the
        /// three-argument constructor sets alpha to 1.
        /// </summary>
        public Color GetColor()
        {
            return new Color(0, 188.0f/255.0f, 203.0f/255.0f);
        }

        public bool HasShareButton()
        {
            return false;
        }

        public void HandleShareClick()
        {
            Utils.Log.Logger.Error("CardsPackRewardsInfoProvider.HandleShareClick not implemented");
        }

        public bool NeedReplaceGetDescription()
        {
            return false;
        }
    }
}
