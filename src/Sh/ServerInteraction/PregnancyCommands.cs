using System;
using Sh.Rooms;
using Sh.Units;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// Breeding: the pregnancy of a pair's mother, the birth of a child and its naming. The
    /// server's pregnancy states go to the mother's pregnancy component; a newborn joins the
    /// location's units and is announced through OnProcessNewBorn.
    /// </summary>
    public static class PregnancyCommands
    {
        public static event Action<Unit> OnProcessNewBorn;

        public static void SendPregnancyStatus(BreedersPair pair)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<PregnancyStatusRequest>(BaseRequest.Types.Type.PREGNANCY_STATUS,
                PregnancyStatusRequest.Cmd, new PregnancyStatusRequest(pair.Female.Id)));
        }

        public static void SendExtractChild(Unit mother, int time, string childName)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<ExtractChildRequest>(BaseRequest.Types.Type.EXTRACT_CHILD, time,
                ExtractChildRequest.Cmd, new ExtractChildRequest(mother.Id, childName)));
        }

        public static void ProcessPregnancy(BaseResponse response)
        {
            PregnancyStatusResponse pregnancyResponse = response.GetExtension(PregnancyStatusResponse.Cmd);
            if (Game.Instance == null)
            {
                return;
            }
            Unit mother = Game.Instance.Location.Units.GetUnitById(pregnancyResponse.MotherId);
            PregnancyComponent pregnancy = mother != null ? mother.GetPregnancy() : null;
            if (pregnancy != null)
            {
                pregnancy.SetPregnancy(pregnancyResponse);
            }
        }

        public static void ProcessNewBorn(BaseResponse response)
        {
            NewBornResponse newBornResponse = response.GetExtension(NewBornResponse.Cmd);
            if (Game.Instance == null)
            {
                return;
            }
            Game.Instance.Location.Units.AddNewUnitFromEntry(newBornResponse.Child);
            Unit child = Game.Instance.Location.Units.GetUnitById(newBornResponse.Child.Id);
            if (OnProcessNewBorn != null && child != null)
            {
                OnProcessNewBorn(child);
            }
        }

        /// <summary>
        /// The living room's pairs are kept by the location's breeding; the answer only confirms
        /// the pairs the client sent.
        /// </summary>
        public static void ProcessPairsStats(BaseResponse response)
        {
            Utils.Log.Logger.Log("PregnancyCommands.ProcessPairsStats " + response.Type);
        }
    }
}
