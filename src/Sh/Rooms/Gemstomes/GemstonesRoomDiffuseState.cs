/*
 * Holds one diffuse: the craft pieces being diffused, the resources they yield and a
 * RoomPortionedProcess that times it. The process reads its base time back from CraftPieces
 * through GemstoneRoomPortionedProcessDataSupplier. Completion is latched in _isComplete and never
 * reset; a finished diffuse is dropped by discarding this object.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Resources = Sh.Settings.Resources;

namespace Sh.Rooms.Gemstomes
{
    public class GemstonesRoomDiffuseState
    {
        public readonly ReadOnlyCollection<GemstoneRoomEntry.Types.CraftPieceCount> CraftPieces;

        public readonly IList<Reward> Rewards;

        private readonly RoomPortionedProcess _process;

        private bool _isComplete;
        private readonly Resources _diffuseResources;

        public GemstonesRoomDiffuseState(GemstoneRoomEntry.Types.DiffuseState state, WorkersContainer workersContainer)
        {
            _diffuseResources = state.DiffuseResources;
            CraftPieces = state.CraftPiecesList;

            // The rewards always form a single-entry list built from the diffuse resources.
            Rewards = new List<Reward>()
            {
                ResourcesCollection.CreateFromData(_diffuseResources).AsReward()
            };

            // CraftPieces is assigned above so that the supplier, which reads it through this
            // object, has data when the process is created.
            GemstoneRoomPortionedProcessDataSupplier dataSupplier = new GemstoneRoomPortionedProcessDataSupplier(this, workersContainer);
            _process = RoomPortionedProcess.CreateFromServer(dataSupplier, state.DiffusePortion);

            // A state loaded after its end time starts out already complete.
            _isComplete = _process.GetRealLeftTime() <= 0;
        }

        public GemstoneRoomEntry.Types.DiffuseState Save()
        {
            return new GemstoneRoomEntry.Types.DiffuseState(_process.Save(), _diffuseResources, CraftPieces);
        }

        public void RecalculatePortion()
        {
            _process.RecalculateCompletedPortion();
        }

        public int GetRealFullTime()
        {
            return _process.GetRealFullTime();
        }

        public int GetBaseLeftTime()
        {
            return _process.GetBaseLeftTime();
        }

        public int GetRealLeftTime()
        {
            return _process.GetRealLeftTime();
        }

        public bool IsComplete()
        {
            return _isComplete;
        }

        /// <summary>
        /// Latches once the real time left reaches zero, recalculating the completed portion a
        /// final time at that moment.
        /// </summary>
        public void CheckForComplete()
        {
            if (_isComplete)
            {
                return;
            }
            if (GetRealLeftTime() <= 0)
            {
                _process.RecalculateCompletedPortion();
                _isComplete = true;
            }
        }
    }
}
