/*
 * Assembles a TutorialStep through chained calls. Create starts with one empty substep. Each
 * AddAction method wraps a typed payload in a TutorialAction under the payload's Ext key and
 * appends it to the latest substep. AddSubstep opens a new substep, so later actions go there.
 * Build turns each substep's action list, in order, into a TutorialActionsContainer and returns a
 * step built with constant values for its other constructor arguments.
 */
using Sh.Settings;
using System.Collections.Generic;
using System.Linq;

namespace Sh.Tutorial
{
    public class TutorialStepBuilder
    {
        /// <summary>
        /// One action list per substep. New actions always go to the last list. The list of
        /// substeps only grows and starts with one entry, so Last() never runs on an empty list.
        /// </summary>
        readonly List<List<TutorialAction>> _substeps = new List<List<TutorialAction>>();

        /// <summary>
        /// The constructor is private, so instances come only from Create. Because it adds the
        /// first substep, action methods can be called before any AddSubstep.
        /// </summary>
        TutorialStepBuilder()
        {
            AddSubstep();
        }

        public static TutorialStepBuilder Create()
        {
            return new TutorialStepBuilder();
        }

        /// <summary>
        /// Earlier substeps keep their actions. Calling this twice in a row leaves an empty
        /// substep, which Build still turns into an empty container.
        /// </summary>
        public TutorialStepBuilder AddSubstep()
        {
            _substeps.Add(new List<TutorialAction>());

            return this;
        }

        /// <summary>
        /// A null skipFailOnStateChange or offset is passed through unchanged to
        /// TutorialShowArrowUI.
        /// </summary>
        public TutorialStepBuilder AddActionShowArrowOnUi(string ui, ArrowOrientation orientation = ArrowOrientation.DOWN, TutorialGameStateId? skipFailOnStateChange = null, Pair offset = null)
        {
            TutorialShowArrowUI tutorialShowArrowUI = new TutorialShowArrowUI(ui, orientation, skipFailOnStateChange, offset);
            TutorialAction tutorialAction = new TutorialAction(TutorialAction.Types.Type.TUTORIAL_SHOW_ARROW_UI);
            tutorialAction.SetExtension(TutorialShowArrowUI.Ext, tutorialShowArrowUI);
            _substeps.Last().Add(tutorialAction);

            return this;
        }

        public TutorialStepBuilder AddActionShowArrowOnUnit(int unitId)
        {
            TutorialShowArrowUnit tutorialShowArrowUnit = new TutorialShowArrowUnit(unitId);
            TutorialAction tutorialAction = new TutorialAction(TutorialAction.Types.Type.TUTORIAL_SHOW_ARROW_UNIT);
            tutorialAction.SetExtension(TutorialShowArrowUnit.Ext, tutorialShowArrowUnit);
            _substeps.Last().Add(tutorialAction);

            return this;
        }

        /// <summary>
        /// Adds two actions to the current substep, in this order: a down-pointing arrow over the
        /// room, then a click on the same room id.
        /// </summary>
        public TutorialStepBuilder AddActionShowArrowOnRoom(int roomId)
        {
            TutorialShowArrowRoom tutorialShowArrowRoom = new TutorialShowArrowRoom(roomId, ArrowOrientation.DOWN);
            TutorialAction showArrowAction = new TutorialAction(TutorialAction.Types.Type.TUTORIAL_SHOW_ARROW_ROOM);
            showArrowAction.SetExtension(TutorialShowArrowRoom.Ext, tutorialShowArrowRoom);
            _substeps.Last().Add(showArrowAction);

            TutorialClickRoom tutorialClickRoom = new TutorialClickRoom(roomId);
            TutorialAction clickRoomAction = new TutorialAction(TutorialAction.Types.Type.TUTORIAL_CLICK_ROOM);
            clickRoomAction.SetExtension(TutorialClickRoom.Ext, tutorialClickRoom);
            _substeps.Last().Add(clickRoomAction);

            return this;
        }

        /// <summary>
        /// The payload constructor takes the text before the npc name, the reverse of this method's
        /// parameter order. Its three trailing arguments are always null here.
        /// </summary>
        public TutorialStepBuilder AddActionShowNpc(string npc, string text, TutorialShowNPC.Types.Anchor anchor = TutorialShowNPC.Types.Anchor.LEFT, bool alwaysShow = true)
        {
            TutorialShowNPC tutorialShowNpc = new TutorialShowNPC(text, npc, anchor, alwaysShow, null, null, null);
            TutorialAction tutorialAction = new TutorialAction(TutorialAction.Types.Type.TUTORIAL_SHOW_NPC);
            tutorialAction.SetExtension(TutorialShowNPC.Ext, tutorialShowNpc);
            _substeps.Last().Add(tutorialAction);

            return this;
        }

        public TutorialStepBuilder AddActionGoToAvailableBattle(IList<TravelPoint.Types.Type> types,
                                                                float arrowScale = 1f,
                                                                bool includeInvasion = true,
                                                                float showArrowSeconds = 0,
                                                                IList<int> exceptionsPointIds = null)
        {
            // A showArrowSeconds of zero or less becomes null, so the default 0 passes no
            // duration, while 2.5 passes 2.5.
            TutorialGoToAvailableBattle tutorialGoToAvailableBattle = new TutorialGoToAvailableBattle(types,
                                                                                                       arrowScale,
                                                                                                       includeInvasion,
                                                                                                       showArrowSeconds > 0
                                                                                                           ? (float?)showArrowSeconds
                                                                                                           : null,
                                                                                                       exceptionsPointIds);
            TutorialAction tutorialAction = new TutorialAction(TutorialAction.Types.Type.TUTORIAL_GO_TO_AVAILABLE_BATTLE);
            tutorialAction.SetExtension(TutorialGoToAvailableBattle.Ext, tutorialGoToAvailableBattle);
            _substeps.Last().Add(tutorialAction);

            return this;
        }

        /// <summary>
        /// Only the good's category and its id as an int are stored, not the good itself. A null
        /// shopGood throws here, when this method is called, not later in Build.
        /// </summary>
        public TutorialStepBuilder AddActionBuyShopGood(IShopGoodEntity shopGood, bool skipIfNotAvailable = true)
        {
            TutorialBuyShopGood tutorialBuyShopGood = new TutorialBuyShopGood(shopGood.GetCategory(),
                                                                              shopGood.GetId().AsInt(),
                                                                              skipIfNotAvailable);
            TutorialAction tutorialAction = new TutorialAction(TutorialAction.Types.Type.TUTORIAL_BUY_SHOP_GOOD);
            tutorialAction.SetExtension(TutorialBuyShopGood.Ext, tutorialBuyShopGood);
            _substeps.Last().Add(tutorialAction);

            return this;
        }

        /// <summary>
        /// The action type is TUTORIAL_UPGRADE_CUSTOM_ROOM, but the payload is a
        /// TutorialSelectCustomRoom stored under its own Ext key. The grade comparison defaults to
        /// LESS.
        /// </summary>
        public TutorialStepBuilder AddActionUpgradeCustomRoom(Room.Types.Type roomType, int roomId, int requiredRoomGrade, CompareType roomGradeCompareType = CompareType.LESS)
        {
            TutorialSelectCustomRoom tutorialSelectCustomRoom =
                new TutorialSelectCustomRoom(roomType, roomId, requiredRoomGrade, roomGradeCompareType);
            TutorialAction tutorialAction = new TutorialAction(TutorialAction.Types.Type.TUTORIAL_UPGRADE_CUSTOM_ROOM);
            tutorialAction.SetExtension(TutorialSelectCustomRoom.Ext, tutorialSelectCustomRoom);
            _substeps.Last().Add(tutorialAction);

            return this;
        }

        public TutorialStepBuilder AddActionScrollToUiElement(string gameObjectName)
        {
            TutorialScrollToUiElement tutorialScrollToUiElement = new TutorialScrollToUiElement(gameObjectName);
            TutorialAction tutorialAction = new TutorialAction(TutorialAction.Types.Type.TUTORIAL_SCROLL_TO_UI_ELEMENT);
            tutorialAction.SetExtension(TutorialScrollToUiElement.Ext, tutorialScrollToUiElement);
            _substeps.Last().Add(tutorialAction);

            return this;
        }

        /// <summary>
        /// Substep order is kept. The builder stays usable after Build, and each later Build makes
        /// a new step from every substep added so far.
        /// </summary>
        public TutorialStep Build()
        {
            List<TutorialActionsContainer> actionsContainers = new List<TutorialActionsContainer>();
            foreach (List<TutorialAction> actions in _substeps)
            {
                actionsContainers.Add(new TutorialActionsContainer(actions));
            }

            return new TutorialStep(1, TutorialShowUiState.TUTORIAL_UI_ALL, actionsContainers, null);
        }
    }
}
