/*
 * Keeps one controller per commander path that festivals start, acting as a festival content
 * provider. StartFestivalContent creates a controller for a new id, later calls look it up by id,
 * and EndFestivalContent ends it and deletes its stored rewards-shown flag. Game time goes to
 * every controller in start order. In our normal location, finished throne room construction is
 * passed on to all controllers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Festivals;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.CommanderPath
{
    public class CommanderPathsManager : IFestivalContentProvider
    {
        /// <summary>
        /// Prefix for per-path account-dependent keys; GetCommanderPathRewardsShownKey appends the
        /// path id to it.
        /// </summary>
        private static string _commanderPathRewardsShownKey = "CommanderPathRewardsShown";

        /// <summary>
        /// Lookup by commander path id; holds the same controllers as _commanderPathsList, and both
        /// are added to and removed from together.
        /// </summary>
        private readonly Dictionary<int, CommanderPathController> _commanderPaths =
            new Dictionary<int, CommanderPathController>();

        /// <summary>
        /// Same controllers in start order, iterated by index in UpdateGameTime.
        /// </summary>
        private readonly List<CommanderPathController> _commanderPathsList = new List<CommanderPathController>();

        /// <summary>
        /// These location event subscriptions last as long as this manager; Dispose removes them.
        /// </summary>
        public CommanderPathsManager()
        {
            AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded += OnLocationCreated;
            AfterLocationLoadedCommands.Instance.BeforeLocationDestruction += OnBeforeLocationDestroyed;
        }

        /// <summary>
        /// Joins prefix and id with a dot; for id 7 the key is "CommanderPathRewardsShown.7".
        /// </summary>
        public static string GetCommanderPathRewardsShownKey(int commanderPathId)
        {
            return string.Format("{0}.{1}", _commanderPathRewardsShownKey, commanderPathId);
        }

        /// <summary>
        /// Registers a controller built from the path id, festival id and end time. If that id
        /// already has a controller the call does nothing, so the first festival to start a path
        /// keeps it.
        /// </summary>
        public void StartFestivalContent(FestivalContent festivalContent, int festivalId, int startTime, int endTime)
        {
            CommanderPathFestivalContent content = festivalContent.GetExtension(CommanderPathFestivalContent.Ext);
            if (!_commanderPaths.ContainsKey(content.CommanderPathId))
            {
                CommanderPathController controller = new CommanderPathController(content.CommanderPathId, festivalId, endTime);
                _commanderPaths.Add(content.CommanderPathId, controller);
                _commanderPathsList.Add(controller);
            }
        }

        public void SwitchOffByTime(FestivalContent festivalContent, int festivalId)
        {
            Logger.Error("not supported");
        }

        /// <summary>
        /// Only acts when the id has a controller. The controller is told the festival ended before
        /// it leaves both collections. The rewards-shown flag is then deleted so a later run of the
        /// path starts without it.
        /// </summary>
        public void EndFestivalContent(FestivalContent festivalContent, int festivalId)
        {
            CommanderPathFestivalContent content = festivalContent.GetExtension(CommanderPathFestivalContent.Ext);
            if (_commanderPaths.ContainsKey(content.CommanderPathId))
            {
                CommanderPathController controller = _commanderPaths[content.CommanderPathId];
                controller.OnFestivalEnd();
                _commanderPaths.Remove(content.CommanderPathId);
                _commanderPathsList.Remove(controller);

                string shownKey = GetCommanderPathRewardsShownKey(content.CommanderPathId);
                if (SharedData.AccountDependent.Contains(shownKey))
                {
                    SharedData.AccountDependent.Delete(shownKey);
                }
            }
        }
        
        public void UpdateGameTime()
        {
            for (int i = 0; i < _commanderPathsList.Count; i++)
            {
                CommanderPathController controller = _commanderPathsList[i];
                controller.UpdateGameTime();
            }
        }

        /// <summary>
        /// False when the state has no commander path extension or names a path with no controller
        /// here.
        /// </summary>
        public bool ContentApplicableFor(FestivalContentState state)
        {
            FestivalCommanderPathState extension = state.GetExtension(FestivalCommanderPathState.Ext);
            if (extension == null)
            {
                return false;
            }

            return HasCommanderPath(extension.CommanderPathId);
        }
        
        public void UpdateFromState(FestivalContentState state, FestivalContent data, int festivalId)
        {
            FestivalCommanderPathState extension = state.GetExtension(FestivalCommanderPathState.Ext);
            CommanderPathController controller = GetCommanderPath(extension.CommanderPathId);
            controller.UpdateState(extension);
        }

        /// <summary>
        /// Takes the switch-off offset from the first currency drop provider bound in the same
        /// festival and gives it to this path's controller. With none bound it logs an error and
        /// leaves the controller unchanged.
        /// </summary>
        public void BindAfterInit(FestivalContent festivalContent, IFestivalContentBinderContext context, int festivalId)
        {
            ReadOnlyCollection<KeyValuePair<FestivalContentCurrencyDropProvider, FestivalContent>> collection = 
                context.GetContentProviders<FestivalContentCurrencyDropProvider>(FestivalContentType.CURRENCY_DROP);
            
            if (collection.Count == 0)
            {
                Logger.ErrorFormat("Was expected one CurrencyDrop in CommanderPath festival, but actual value: {0}!", collection.Count);
                return;
            }

            int switchOffSeconds = collection[0].Value.SwitchOffSecondsFromEnd;
            int commanderPathId = festivalContent.GetExtension(CommanderPathFestivalContent.Ext).CommanderPathId;
            GetCommanderPath(commanderPathId).SetCurrencyDropSwithOffSeconds(switchOffSeconds);
        }

        public void AfterFestivalInited(FestivalContent festivalContent, IFestivalContentBinderContext context)
        {
        }

        /// <summary>
        /// After unsubscribing, calls OnBeforeLocationDestroyed to also drop the room construction
        /// handler if our normal location is current.
        /// </summary>
        public void Dispose()
        {
            AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded -= OnLocationCreated;
            AfterLocationLoadedCommands.Instance.BeforeLocationDestruction -= OnBeforeLocationDestroyed;
            OnBeforeLocationDestroyed();
        }

        public CommanderPathController GetCommanderPath(int id)
        {
            if (HasCommanderPath(id))
            {
                return _commanderPaths[id];
            }
            
            Logger.Error("Can't find commanderPath controller with id " + id);
            return null;
        }

        private bool HasCommanderPath(int id)
        {
            return _commanderPaths.ContainsKey(id);
        }
        
        /// <summary>
        /// Room construction is only hooked in our normal location; OnBeforeLocationDestroyed makes
        /// the same check before unhooking.
        /// </summary>
        private void OnLocationCreated()
        {
            if (Game.IsOurNormalLocation())
            {
                Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnRoomConstructionComplete;
            }
        }

        private void OnBeforeLocationDestroyed()
        {
            if (Game.IsOurNormalLocation())
            {
                Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnRoomConstructionComplete;
            }
        }

        /// <summary>
        /// Ignores all room types but the throne; a finished throne construction notifies each
        /// controller.
        /// </summary>
        private void OnRoomConstructionComplete(Rooms.RoomBase room)
        {
            if (room.Room.Type != Room.Types.Type.THRONE)
            {
                return;
            }

            foreach (var pair in _commanderPaths)
            {
                pair.Value.OnThroneRoomUpgraded();
            }
        }
    }
}
