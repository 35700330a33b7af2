/*
 * Checks an assistant against a restriction on how many seconds ago it was triggered, using the
 * threshold and direction stored in the restriction's extension.
 */
using System;
using Sh.Settings;

namespace Sh.Tutorial.Assistant
{
    public class AssistantTriggeredTimeAgoRestriction : BaseAssistantRestriction
    {
        private AssistantRestrictionTriggeredTime _data;

        public AssistantTriggeredTimeAgoRestriction(AssistantRestriction restriction)
        {
            _data = restriction.GetExtension(AssistantRestrictionTriggeredTime.Ext);
        }
        
        protected override bool InternalCheck(AssistantEntity assistant)
        {
            switch (_data.CompareType)
            {
                // A never-triggered assistant fails both directions; with Seconds 60, COMPARE_MORE
                // needs over 60 seconds since triggering and COMPARE_LESS under 60.
                case AssistantCompareType.COMPARE_MORE:
                    return assistant.WasTriggered() && 
                           _data.Seconds < assistant.GetTriggeredSecondsAgo();
                case AssistantCompareType.COMPARE_LESS:
                    return assistant.WasTriggered() && 
                           _data.Seconds > assistant.GetTriggeredSecondsAgo();
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
