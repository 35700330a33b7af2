/*
 * Gives a room's portioned process its base duration, taken from the craft pieces being diffused.
 * It also gives the reduction coefficient, taken from the room's workers plus an optional location
 * feature.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Gemstones.CraftPieceProcessing;

namespace Sh.Rooms.Gemstomes
{
    public class GemstoneRoomPortionedProcessDataSupplier : RoomPortionedProcess.IDataSupplier
    {
        private readonly GemstonesRoomDiffuseState _diffuseState;
        private readonly WorkersContainer _workers;

        public GemstoneRoomPortionedProcessDataSupplier(GemstonesRoomDiffuseState diffuseState,
            WorkersContainer workers)
        {
            _diffuseState = diffuseState;
            _workers = workers;
        }

        public int GetBaseTime()
        {
            return CraftPiecesDiffuseUtils.GetTime(_diffuseState.CraftPieces);
        }

        public double GetReductionCoefficient()
        {
            // The feature's reduction is added to the workers' coefficient; for example, 0.2 from
            // workers plus 0.1 from the feature gives 0.3.
            double res = BonusCoefficientManager.CalculateCraftTimeReductionCoefficient(_workers);
            if (Main.Instance.Session.Features.HasFeature(LocationFeature.Types.FeatureType.CRAFT_PIECE_DIFFUSE_TIME_REDUCTION))
            {
                TimeReductionFeatureIntegrator reductionFeature =
                    Main.Instance.Session.Features.GetFeature<TimeReductionFeatureIntegrator>(LocationFeature.Types.FeatureType.CRAFT_PIECE_DIFFUSE_TIME_REDUCTION);
                res += reductionFeature.GetIntegratedTimeReduction();
            }
            return res;
        }
    }
}
