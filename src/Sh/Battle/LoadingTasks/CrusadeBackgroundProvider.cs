/*
 * Gives a fixed background for crusade battles: the ID is the name of the CRUSADE background enum
 * member, and IsBossBattle is always false.
 */
using Sh.Settings;

namespace Sh.Battle.LoadingTasks
{
    public class CrusadeBackgroundProvider : IBattleBackgroundProvider
    {
        #region IBattleBackgroundProvider

        public string BackgroundId
        {
            get { return TravelPoint.Types.Background.CRUSADE.ToString(); }
        }

        public bool IsBossBattle
        {
            get { return false; }
        }

        #endregion
    }
}
