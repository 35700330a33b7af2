/*
 * Chooses which MonoBehaviours a room object gets from its room type, and attaches them when the
 * room is created. After attaching, it hands the room record to every IRoomStateHolder on the
 * object. Outside our normal location, only a short allow-list of those types is attached.
 * LoadDynamicComponents is the second step: it reads a saved RoomEntry and adds each component
 * whose predicate accepts that entry, such as a build in progress. Unlike CreateComponents, it
 * does not call InitWithRoomProto on what it adds.
 */
using System;
using System.Collections.Generic;
using Sh.Defence;
using Sh.Location.AutoClicker;
using Sh.Rooms.SpellFactory;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using RoomGemstonesRoom = Sh.Rooms.Gemstomes.GemstonesRoom;
using RoomGemstonesRoomWorkersInactiveStateHolder = Sh.Rooms.Gemstomes.GemsonesRoomWorkersInactiveStateHolder;
using RoomCompleteCraftPiecesDiffuse = Sh.Rooms.Gemstomes.CompleteCraftPiecesDiffuse;

namespace Sh.Rooms
{
    public static class RoomFactory
    {
        /// <summary>
        /// Maps each dynamic component type to a predicate over a saved entry. An entry added here
        /// gets that type attached by LoadDynamicComponents whenever its predicate returns true.
        /// </summary>
        private static readonly Dictionary<Type, CanBeAppliedToEntry> DynamicTypesToCheckFunction = 
            new Dictionary<Type, CanBeAppliedToEntry>()
        {
            { typeof(BuildStateHolder), BuildStateHolder.CanBeAppliedToEntry },
        };

        public static void CreateComponents(GameObject roomObject, Room roomProto)
        {
            var typesToCreate = GetComponentTypes(roomProto);

            foreach (var type in typesToCreate)
            {
                // Off our normal location, only the listed types are kept. For example, a
                // LIVING_ROOM there gets RoomState and WorkersContainer but no
                // LivingRoomStateHolder, and a PRODUCTION room gets neither producer nor collect
                // display.
                if (Game.IsNotOurNormalLocation() && 
                    type != typeof(RoomState) && 
                    type != typeof(WorkersContainer) && 
                    type != typeof(TreasureStorage) &&
                    type != typeof(ArsenalRoom) &&
                    type != typeof(VisitBarraksPower) &&
                    type != typeof(TrophyRoom))
                {
                    continue;
                }
                
                roomObject.AddComponent(type);
            }

            // Runs after every add, so it reaches each state holder attached above as well as any
            // already on the object.
            var stateHolders = roomObject.GetComponents<IRoomStateHolder>();
            foreach (var stateHolder in stateHolders)
            {
                stateHolder.InitWithRoomProto(roomProto);
            }
        }

        /// <summary>
        /// Every branch, the default included, starts with RoomState, which RoomBase reads when
        /// saving. WorkersContainer appears for every type except ELEVATOR.
        /// </summary>
        private static List<Type> GetComponentTypes(Room roomProto)
        {
            List<Type> result;
            
            switch(roomProto.Type)
            {
                case Room.Types.Type.LIVING_ROOM:
                    result = new List<Type>()
                    {
                       typeof(RoomState),
                       typeof(WorkersContainer),
                       typeof(LivingRoomStateHolder),
                    };
                    break;
                
                // VisitBarraksPower is also on the allow-list above, so barracks keep it on other
                // locations.
                case Room.Types.Type.BARRACKS:
                    result = new List<Type>()
                    {
                        typeof(RoomState),
                        typeof(WorkersContainer),
                        typeof(VisitBarraksPower)
                    };
                    break;
                    
                case Room.Types.Type.HOSPITAL:
                    result = new List<Type>()
                    {
                        typeof(RoomState),
                        typeof(WorkersContainer),
                    };
                    break;
                
                case Room.Types.Type.ELEVATOR:
                    result = new List<Type>()
                    {
                        typeof(RoomState),
                    };
                    break;
                
                case Room.Types.Type.PRODUCTION:
                    result = new List<Type>()
                    {
                        typeof(RoomState),
                        typeof(WorkersContainer),
                        typeof(RoomResourceProducer),
                        typeof(ResourceProducerCollectDisplay),
                        typeof(RoomResourceCollectAvailableTarget)
                    };
                    break;
                
                // STORAGE and THRONE get the same three types, including TreasureStorage, which
                // stays allowed on other locations.
                case Room.Types.Type.STORAGE:
                    result = new List<Type>()
                    {
                        typeof(RoomState),
                        typeof(TreasureStorage),
                        typeof(WorkersContainer)
                    };
                    break;
                
                case Room.Types.Type.TRAINING:
                    result = new List<Type>()
                    {
                        typeof(RoomState),
                        typeof(WorkersContainer),
                        typeof(TrainingRoomStateHolder),
                        typeof(TrainingWorkersInactiveStateHolder)
                    };
                    break;
                
                case Room.Types.Type.WORKSHOP:
                    result = new List<Type>()
                    {
                        typeof(RoomState),
                        typeof(WorkersContainer),
                        typeof(WorkshopRoomStateHolder),
                        typeof(WorkshopWorkersInactiveStateHolder),
                        typeof(CompleteCraftDisplay)
                    };
                    break;
                
                case Room.Types.Type.THRONE:
                    result = new List<Type>()
                    {
                        typeof(RoomState),
                        typeof(TreasureStorage),
                        typeof(WorkersContainer)
                    };
                    break;
                
                // ArsenalRoom stays on the allow-list, so arsenals keep it on other locations.
                case Room.Types.Type.ARSENAL:
                    result = new List<Type>()
                    {
                        typeof(RoomState),
                        typeof(WorkersContainer),
                        typeof(ArsenalRoom)
                    };
                    break;

                case Room.Types.Type.SPELL_FACTORY:
                    result = new List<Type>()
                    {
                        typeof(RoomState),
                        typeof(WorkersContainer),
                        typeof(SpellFactoryRoom),
                        typeof(SpellFactoryWorkersInactiveStateHolder)
                    };
                    break;
                    
                case Room.Types.Type.SPELL_UPGRADE_FACTORY:
                    result = new List<Type>()
                    {
                        typeof(RoomState),
                        typeof(WorkersContainer),
                        typeof(SpellUpgradeFactoryRoom),
                        typeof(SpellUpgradeFactoryWorkersInactiveStateHolder)
                    };
                    break;
                
                case Room.Types.Type.CLAN_HALL:
                    result = new List<Type>()
                    {
                        typeof(RoomState),
                        typeof(WorkersContainer),
                    };
                    break;
                
                case Room.Types.Type.TROPHY_ROOM:
                    result = new List<Type>()
                    {
                        typeof(RoomState),
                        typeof(WorkersContainer),
                        typeof(TrophyRoom),
                    };
                    break;
                
                // The alias names map to the Gemstomes namespace types declared in the using lines
                // above.
                case Room.Types.Type.GEMSTONE_ROOM:
                    result = new List<Type>()
                    {
                        typeof(RoomState),
                        typeof(WorkersContainer),
                        typeof(RoomGemstonesRoom),
                        typeof(RoomGemstonesRoomWorkersInactiveStateHolder),
                        typeof(RoomCompleteCraftPiecesDiffuse),
                    };
                    break;

                // An unknown type is logged as an error and falls back to a room with RoomState
                // only, so saving still finds its RoomState.
                default:
                    Utils.Log.Logger.Error("Unknown room type " + roomProto.Type);
                    result = new List<Type>()
                    {
                        typeof(RoomState),
                    };
                    break;
            }

            return result;
        }

        /// <summary>
        /// Walks every table entry and adds the type when its predicate accepts roomEntry. With the
        /// current table, that means a BuildStateHolder whenever
        /// BuildStateHolder.CanBeAppliedToEntry returns true.
        /// </summary>
        public static void LoadDynamicComponents(RoomBase room, RoomEntry roomEntry)
        {
            foreach (var pair in DynamicTypesToCheckFunction)
            {
                var type = pair.Key;
                var function = pair.Value;

                if (function(roomEntry))
                {
                    room.gameObject.AddComponent(type);
                }
            }
        }
    }
}
