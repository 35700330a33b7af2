/*
 * Base for restrictions that test an assistant's state by its Id. Check finds the first entity in
 * the session's assistant list whose Id equals Data.AssistantId and runs the subclass test on it.
 * Create maps the restriction type to a subclass, throws on an unknown type, and when the data
 * names no assistant, points it at the owner.
 */
using System;
using Sh.Settings;

namespace Sh.Tutorial.Assistant {
    public abstract class BaseAssistantRestriction {
        public AssistantRestriction Data { get; private set; }

        protected abstract bool InternalCheck(AssistantEntity assistant);

        protected bool IsSuitable(AssistantEntity assistant) {
            return assistant.Data.Id == Data.AssistantId;
        }

        public bool Check() {
            AssistantEntity assistantEntity = null;
            foreach (var entity in Main.Instance.Session.Tutorial.Assistants.AssistantList) {
                if (IsSuitable(entity)) {
                    assistantEntity = entity;
                    break;
                }
            }

            // If no assistant matches, the restriction fails and blocks the show.
            return assistantEntity != null && InternalCheck(assistantEntity);
        }

        public static BaseAssistantRestriction Create(AssistantRestriction data, AssistantEntity owner) {
            BaseAssistantRestriction result;
            switch (data.RestrictionType) {
                case AssistantRestriction.Types.Type.ASSISTANT_TRIGGERED_TIME:
                    result = new AssistantTriggeredTimeAgoRestriction(data);
                    break;
                case AssistantRestriction.Types.Type.ASSISTANT_SHOWN_TIME:
                    result = new AssistantShowTimeAgoRestriction(data);
                    break;
                case AssistantRestriction.Types.Type.ASSISTANT_SHOWN_COUNT:
                    result = new AssistantShowManyTimesRestriction(data);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            result.Data = data;
            // The replacement copies only the type and the owner's Id, so a restriction with no
            // assistant Id checks its own assistant.
            if (!data.HasAssistantId && owner != null) {
                result.Data = new AssistantRestriction(result.Data.RestrictionType, owner.Data.Id);
            }

            return result;
        }
    }
}
