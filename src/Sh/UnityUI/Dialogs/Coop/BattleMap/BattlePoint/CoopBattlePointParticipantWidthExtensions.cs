/*
 * Maps each participant width option to a fixed panel width in UI units.
 */
namespace Sh.UnityUI.Dialogs.Coop.BattleMap.BattlePoint
{
    public static class CoopBattlePointParticipantWidthExtensions
    {
        public static float GetWidth(this CoopBattlePointParticipantWidth value)
        {
            switch (value)
            {
                case CoopBattlePointParticipantWidth.Default:
                    return 873;
                case CoopBattlePointParticipantWidth.Short:
                    return 764;
                case CoopBattlePointParticipantWidth.Large:
                    return 983;
                // An unknown value is logged as an error and falls back to the Default width of
                // 873.
                default:
                    Utils.Log.Logger.Error("CoopBattlePointParticipantWidthExtensions.GetWidth wrong value");
                    break;
            }

            return 873;
        }
    }
}
