/*
 * Checks an assistant against a restriction on how long ago it was last shown, with the seconds
 * threshold and direction read from the restriction's extension.
 */
using System;
using Sh.Settings;

namespace Sh.Tutorial.Assistant
{
    public class AssistantShowTimeAgoRestriction : BaseAssistantRestriction
    {
        private readonly AssistantRestrictionShownTime _data;

        public AssistantShowTimeAgoRestriction(AssistantRestriction restriction)
        {
            _data = restriction.GetExtension(AssistantRestrictionShownTime.Ext);
        }

        protected override bool InternalCheck(AssistantEntity assistant)
        {
            switch (_data.CompareType)
            {
                // An assistant never shown fails COMPARE_MORE and passes COMPARE_LESS;
                // short-circuiting means the last-show age is read only once a show exists.
                case AssistantCompareType.COMPARE_MORE:
                    return assistant.GetShowCount() > 0 &&
                           _data.Seconds < assistant.GetLastShowSecondsAgo();
                case AssistantCompareType.COMPARE_LESS:
                    return assistant.GetShowCount() == 0 || 
                           _data.Seconds > assistant.GetLastShowSecondsAgo();
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
