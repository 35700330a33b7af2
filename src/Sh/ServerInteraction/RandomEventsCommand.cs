using System;
using System.Collections.Generic;
using static Sh.RandomEvent;
using Sh.Rooms;
using static Sh.Settings.Room;
using Sh.Utils;
using Sh.Utils.Log;

namespace Sh.ServerInteraction {
    /// <summary>
    /// Commands for communication on random events
    /// </summary>
    public static class RandomEventsCommand {
        /// <summary>
        /// Gives each configured random event an equal, non-overlapping share of the shuffled
        /// non-elevator rooms. Each event is wrapped in a BaseResponse and passed to
        /// ProcessRandomEvent.
        /// </summary>
        public static void Do() {
            List<int> rmevIds = new List<int>();

            // Collect ids of all rooms
            foreach (RoomBase roomBase in Game.Instance.Location.Rooms) {
                // Do not take elevators
                if (roomBase.Room.Type == Types.Type.ELEVATOR) {
                    continue;
                }
                rmevIds.Add(roomBase.Id);
            }

            // Shuffle rooms: random permutation rooms
            rmevIds.Shuffle();

            // Get number of rooms pieces, where should be added random events
            int rmevQuantityRooms = rmevIds.Count / DataHelper.RandomEvents.GetRandomEvents().Count;
            // Integer division gives zero when there are fewer rooms than events, e.g. 2 rooms and
            // 3 events, so some event would get no room.
            if (rmevQuantityRooms < 1) {
                throw new Exception("Cannot find romms for all random events");
            }

            // Save all random events responses for process after all request processed
            var rmevResponses = new List<BaseResponse>();

            // Number of iteration in the cycle. Equal eventId
            int eventId = 1;
            // All responses are built before any is processed, so no event starts until every room
            // share is fixed.
            foreach (var rmev in DataHelper.RandomEvents.GetRandomEvents()) {
                // Rooms assigned to this event
                List<int> roomEvents = new List<int>();
                // Event k takes shuffled indices from (k-1)*q up to but not including k*q. With 10
                // rooms and 3 events, q is 3: event 2 gets indices 3 to 5, and index 9 gets no
                // event.
                for (int j = (eventId - 1) * rmevQuantityRooms; j < eventId * rmevQuantityRooms; j++) {
                    roomEvents.Add(rmevIds[j]);
                }
                // Creating random events responses
                RandomEventResponse rere = new RandomEventResponse(eventId, rmev.Id, true, roomEvents);
                // Creating base responses
                BaseResponse response = new BaseResponse(BaseResponse.Types.Type.RANDOM_EVENT, eventId);
                // Set random events extension
                response.SetExtension(RandomEventResponse.Cmd, rere);
                // Save response for later process
                rmevResponses.Add(response);
                // eventId starts at 1 and serves as both the response id and the slice number.
                eventId++;
            }

            // Process all random events responses
            rmevResponses.ForEach(ProcessRandomEvent);
        }

        /// <summary>
        /// Mark your random event as accepted
        /// </summary>
        /// <param name="eventId">Event id, accepted random event</param>
        public static void AcceptEvent(int eventId) {
            GameRequest request = new ExtendedGameRequest<AcceptRandomEventRequest>(BaseRequest.Types.Type.ACCEPT_RANDOM_EVENT, AcceptRandomEventRequest.Cmd,
                new AcceptRandomEventRequest(eventId));
            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// Mark your random event as accepted for the next location
        /// </summary>
        /// <param name="eventId">Event id, accepted random event</param>
        /// <param name="roomId">next location of random event</param>
        public static void AcceptEventPropagation(int eventId, int roomId) {
            GameRequest request = new ExtendedGameRequest<AcceptRandomEventPropagationRequest>(BaseRequest.Types.Type.ACCEPT_RANDOM_EVENT_PROPAGATION, AcceptRandomEventPropagationRequest.Cmd,
                new AcceptRandomEventPropagationRequest(eventId, roomId));
            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// Send to server knowledge about end random event
        /// </summary>
        /// <param name="eventId">Event id, event started</param>
        /// <param name="roomId">Id of the room, where random event is ending</param>
        public static void ResolveEvent(int eventId, int roomId) {
            GameRequest request = new ExtendedGameRequest<ResolveRandomEventRequest>(BaseRequest.Types.Type.RESOLVE_RANDOM_EVENT, ResolveRandomEventRequest.Cmd,
                new ResolveRandomEventRequest(eventId, roomId));
            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// Process reaction on random event response
        /// </summary>
        /// <param name="response">Base response</param>
        public static void ProcessRandomEvent(BaseResponse response) {
            var rest =  response.GetExtension<RandomEventResponse>(RandomEventResponse.Cmd);
            Logger.Log("ProcessRandomEvent: " + rest.ProtoToCompactString());
            // The response is always logged, but it is dropped without notice when there is no
            // game or location.
            if (Game.Instance != null && Game.Instance.Location != null) {
                Game.Instance.Location.RandomEventsManager.NewRandomEvent(rest);
            }
        }

        /// <summary>
        /// Process reaction on update random event response
        /// </summary>
        /// <param name="response">Base response</param>
        public static void ProcessRandomEventUpdate(BaseResponse response) {
            var rest =  response.GetExtension<RandomEventUpdateResponse>(RandomEventUpdateResponse.Cmd);
            Logger.Log("ProcessRandomEventUpdate: " + rest.ProtoToCompactString());
            // Same guard as ProcessRandomEvent: without a location the update is only logged.
            if (Game.Instance != null && Game.Instance.Location != null) {
                Game.Instance.Location.RandomEventsManager.UpdateRandomEvent(rest);
            }
        }
    }
}
