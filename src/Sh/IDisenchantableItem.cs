/*
 * Item that can be disenchanted in a chosen count. It first checks eligibility, then shows the
 * rewards, a localized question and a diamond price for that count, and finally performs the
 * disenchant.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI;

namespace Sh
{
    public interface IDisenchantableItem
    {
        bool ValidateCanDisenchant();

        IEnumerable<Reward> GetDisenchantRewardsForRender();

        bool IsSameItem(StoredItem storedItem);

        string GetDebugDescription();

        int GetMaxCount();

        string GetDisenchantLocalizedQuestion(int count);

        /// <summary>
        /// May return null, as the CanBeNull attribute marks, so callers must allow for missing
        /// bottom text.
        /// </summary>
        [CanBeNull]
        string GetDisenchantBottomText();

        int GetDisenchantPriceInDiamonds(int count);

        void PerformDisenchant(int count);

        BaseRewardSlot CreateFirstDisenchantRewardSlot();
    }
}
