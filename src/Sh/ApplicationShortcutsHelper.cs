/*
 * Handles application shortcut actions that arrive by name through ShortcutPressed. Opening the
 * PvE map runs at once only when the game exists, the connection is online and the session has a
 * travel map. Otherwise it waits for the event TravelMapCommand raises when map data is ready.
 * Collecting resources and opening daily quests are queued through AfterLocationLoadedCommands,
 * then wait one frame in a coroutine before acting. The launch-game name and any unknown name fall
 * through the switch and do nothing.
 */
using System.Collections;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;

namespace Sh
{
    public class ApplicationShortcutsHelper : MonoBehaviour
    {
        private const string ShortcutTypeLaunchGame = "ShortcutLaunchGame";
        private const string ShortcutTypeOpenPveMap = "ShortcutOpenPveMap";
        private const string ShortcutTypeCollectResources = "ShortcutTypeCollectResources";
        private const string ShortcutTypeOpenDailyQuests = "ShortcutOpenDailyQuests";

        public void ShortcutPressed(string shortcutType)
        {
            switch (shortcutType)
            {
                case ShortcutTypeOpenPveMap:
                    if (Game.Instance == null ||
                        !ServerInteraction.ServerConnector.Instance.IsOnline() ||
                        Main.Instance.Session.TravelMap == null)
                    {
                        // Unsubscribing first keeps repeated presses from stacking several
                        // handlers on the event.
                        TravelMapCommand.OnTravelMapDataInitialized -= OpenMapOnSuitableZone;
                        TravelMapCommand.OnTravelMapDataInitialized += OpenMapOnSuitableZone;
                    }
                    else
                    {
                        OpenMapOnSuitableZone();
                    }
                    break;
                case ShortcutTypeCollectResources:
                    AfterLocationLoadedCommands.Do(CollectAllResources);
                    break;
                case ShortcutTypeOpenDailyQuests:
                    AfterLocationLoadedCommands.Do(OpenDailyQuests);                    
                    break;
            }
        }

        private static void OpenDailyQuests()
        {
            if (Main.Instance.GuiManager.HasActiveDialogs())
            {
                Main.Instance.GuiManager.CloseActiveDialogs();
            }

            var questDialog = Main.Instance.GuiManager.ShowDialog<QuestDialog>();
            // Started on the dialog itself, so under Unity's rules the coroutine stops if the
            // dialog's object is destroyed or deactivated.
            questDialog.StartCoroutine(OpenDailyQuestsDelayed(questDialog));
        }
        
        private static IEnumerator OpenDailyQuestsDelayed(QuestDialog questDialog)
        {
            // Waits one frame after ShowDialog before tutorial cleanup and switching the dialog to
            // daily quests.
            yield return null;
            // Tutorial views are stopped only outside the main tutorial; during it, daily quests
            // are shown without that cleanup.
            if (Main.Instance != null &&
                Main.Instance.Session != null &&
                !Main.Instance.Session.Tutorial.IsUnderMainTutorial())
            {
                Main.Instance.GuiManager.TutorialGui.StopTutorialView();
                Tutorial.ScheduledTutorialEntity.ClearAll();
            }
            questDialog.ShowDailyQuests();
        }

        private static void CollectAllResources()
        {
            Main.Instance.StartCoroutine(CollectAllResourcesDelayed());
        }
        
        private static IEnumerator CollectAllResourcesDelayed()
        {
            yield return null;
            // After the one-frame wait, the game or its location may be gone, in which case
            // nothing is collected.
            if (Game.Instance == null || Game.Instance.Location == null)
            {
                yield break;
            }
            var roomsManager = Game.Instance.Location.Rooms;
            foreach (var room in roomsManager)
            {
                roomsManager.TryCollectResources(room, true);
            }
        }
        
        private static void OpenMapOnSuitableZone()
        {
            // Unsubscribes itself on every call, so the event subscription acts once whether the
            // method is reached through the event or directly.
            TravelMapCommand.OnTravelMapDataInitialized -= OpenMapOnSuitableZone;
            if (Main.Instance.GuiManager.HasActiveDialogs())
            {
                Main.Instance.GuiManager.CloseActiveDialogs();
            }
            if (Main.Instance.Session != null &&
                !Main.Instance.Session.Tutorial.IsUnderMainTutorial())
            {
                Main.Instance.GuiManager.TutorialGui.StopTutorialView();
                Tutorial.ScheduledTutorialEntity.ClearAll();
            }
            var travelMap = Main.Instance.Session.TravelMap;
            if (travelMap == null)
            {
                return;
            }
            var maxAvailableTravelZone = travelMap.GetMaxAvailableDefaultTravelZoneId();
            // A positive id opens that zone's map; 0 or less opens the global map.
            if (maxAvailableTravelZone > 0)
            {
                travelMap.ShowZoneMap(maxAvailableTravelZone);
            }
            else
            {
                travelMap.ShowGlobalMap();
            }
        }

        public static void InitShortcuts()
        {
        }
    }
}
