/*
 * Fixed reward-info data for a voting reward: a fixed name, description and icon, no count, and a
 * custom tint.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.UI.Helpers;
using Sh.Utils.Log;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;

namespace Sh.UnityUI {
    public class VotingRewardsInfoProvider : IResourceInfoProvider
    {
        public string GetLocalizedName()
        {
            return Localization.Get("LID.RewardInfo.Voting");
        }

        public ReadOnlyCollection<KeyValuePair<string, IIconApplier>> GetCustomDescriptionContent()
        {
            // Null means no obtain-from content.
            return null;
        }

        public string GetLocalizedDescription()
        {
            return Localization.Get("LID.Collection.ChestContent.VotingRewardDescription");
        }

        public string GetSecondRowLocalizedDescription()
        {
            return string.Empty;
        }

        public string GetFormattedCount()
        {
            // Empty because voting rewards carry no amount, consistent with HasValuableCount
            // returning false.
            return string.Empty;
        }

        public string YouGetDescription()
        {
            Sh.Utils.Log.Logger.Error("VotingRewardsInfoProvider.YouGetDescription not implemented");
            return string.Empty;
        }

        public bool HasValuableCount()
        {
            return false;
        }

        public IIconApplier GetIcon()
        {
            SimpleIconApplier simpleIconApplier = new SimpleIconApplier((Sprite)Main.Instance.SpriteStorages.VotingIconSprite);
            return (IIconApplier)simpleIconApplier;
        }

        public float GetIconScale()
        {
            return 1f;
        }

        public bool IsChangeColorNeeded()
        {
            // Tells the view to apply the color from GetColor instead of a rarity color.
            return true;
        }

        public Color GetColor()
        {
            // A fixed RGB color with full alpha, because this Color constructor sets alpha to 1.
            return new Color(0f, 0.7372549f, 0.79607844f);
        }

        public bool HasShareButton()
        {
            return false;
        }

        public void HandleShareClick()
        {
            Sh.Utils.Log.Logger.Error("CardsPackRewardsInfoProvider.HandleShareClick not implemented");
        }

        public bool NeedReplaceGetDescription()
        {
            return false;
        }

        public SlotBackResource GetSlotBackResource()
        {
            return SlotBackResource.Convex;
        }
    }
}
