/*
 * Empty unit slot whose background marks it as belonging to the local or a remote participant.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
    public class CoopBattlePointNotSelectedUnitView : MonoBehaviour
    {
        [SerializeField]
        private Image _backgroundImage;
        [SerializeField]
        private Sprite _localParticipantSprite;
        [SerializeField]
        private Sprite _remoteParticipantSprite;

        public void SetEmpty(bool local)
        {
            _backgroundImage.sprite = local ? _localParticipantSprite : _remoteParticipantSprite;
        }
    }
}
