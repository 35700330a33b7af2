/*
 * Checks an assistant against a shown-count restriction, taking the threshold and comparison
 * direction from the restriction's extension when constructed.
 */
using System;
using Sh.Settings;

namespace Sh.Tutorial.Assistant
{
    public class AssistantShowManyTimesRestriction : BaseAssistantRestriction
    {
        private AssistantRestrictionShownCount _data;
        
        
        public AssistantShowManyTimesRestriction(AssistantRestriction restriction)
        {
            _data = restriction.GetExtension(AssistantRestrictionShownCount.Ext);
        }

        protected override bool InternalCheck(AssistantEntity assistant)
        {
            switch (_data.CompareType)
            {
                // Both comparisons are strict: with Count 3, COMPARE_MORE passes at 4 or more
                // shows and COMPARE_LESS at 2 or fewer.
                case AssistantCompareType.COMPARE_MORE:
                    return _data.Count < assistant.GetShowCount();
                case AssistantCompareType.COMPARE_LESS:
                    return _data.Count > assistant.GetShowCount();
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
