/*
 * Main portal page: shows the remaining portal resource against capacity, a carousel of portal
 * levels, and, once battles are no longer available, an event-ended panel with a countdown. Awake
 * decides whether the page opens already in the ended state; Start fills the progress bar and
 * label, and the carousel is filled a frame later. The dialog calls TryPlayEventEndedAnimation
 * when the battles phase ends and OnStateChanged when portal state changes; the
 * _eventEndedRoutined field keeps the countdown coroutine from starting twice.
 */
using System.Collections;
using Sh.Portal;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
    public class PortalDialogContentPageMain : BasePortalDialogContent
    {
        private const string EventEndedAnimationName = "PortalDialogEventEnded";

        [SerializeField]
        private BaseProgressBar _portalResourceProgress;
        [SerializeField]
        private Text _portalResourcesLabel;

        [SerializeField]
        private RectTransform _eventEndedDescriptionPanel;
        [SerializeField]
        private Text _eventTimeLeftLabel;

        [SerializeField]
        private PortalLevelsCarousel _wavesCarousel;

        [SerializeField]
        private Animator _animator;

        [SerializeField]
        private RectTransform _infoButton;

        /// <summary>
        /// Holds the countdown coroutine once started; a non-null value makes
        /// TryPlayEventEndedAnimation return without starting another.
        /// </summary>
        private IEnumerator _eventEndedRoutined = null;

        #region MonoBehaviour

        protected void Awake()
        {
            var portal = Main.Instance.Session.TravelMap.Portal;
            if (!portal.IsBattlesAvailable())
            {
                // Speed 0 with normalized time 1 freezes the animator on the last frame of the
                // event-ended animation, so a page opened after the event shows the end state
                // without playing it.
                _animator.Rebind();
                _animator.speed = 0;
                _animator.Play(EventEndedAnimationName, -1, 1);
                _eventEndedDescriptionPanel.gameObject.SetActive(true);

                _eventEndedRoutined = AnimateClosingSoonLabel();
                StartCoroutine(_eventEndedRoutined);
            }
            else
            {
                _eventEndedDescriptionPanel.gameObject.SetActive(false);
            }
        }

        protected override void Start()
        {
            base.Start();

            PortalController portal = Main.Instance.Session.TravelMap.Portal;

            _portalResourceProgress.SetProgress(portal.GetCapacityPortalResourceValue(), portal.GetRestPortalResourceValue());
            // When the portal is closing soon, the remaining amount is wrapped in a rich-text
            // color tag; otherwise it is plain formatted text.
            _portalResourcesLabel.text = Localization.Get("LID.Portal.Progress.Description",
                portal.IsClosingSoon() ? string.Format("<color=#F16147FF>{0}</color>", StringUtils.FormatInt(portal.GetRestPortalResourceValue())) : StringUtils.FormatInt(portal.GetRestPortalResourceValue()));
            StartCoroutine(InitCarousel());
        }

        #endregion

        /// <summary>
        /// Waits one frame, then sets itself as the carousel's owner, which the carousel uses to
        /// request the tutorial, and passes it the levels and the last available level.
        /// </summary>
        private IEnumerator InitCarousel()
        {
            yield return null;

            if (_wavesCarousel != null)
            {
                PortalController portal = Main.Instance.Session.TravelMap.Portal;
                _wavesCarousel.Owner = this;
                _wavesCarousel.Init(portal.GetLevels(), portal.GetLastAvailableLevel());
            }
        }

        public void TryPlayEventEndedAnimation()
        {
            // If the portal is not closing soon, the panel is hidden and no animation plays.
            if (!Main.Instance.Session.TravelMap.Portal.IsClosingSoon())
            {
                _eventEndedDescriptionPanel.gameObject.SetActive(false);
                return;
            }

            // Already counting down, either from Awake or from an earlier call, so nothing is
            // restarted.
            if (_eventEndedRoutined != null)
            {
                return;
            }
            _eventEndedDescriptionPanel.gameObject.SetActive(true);

            _animator.Rebind();
            _animator.Play(EventEndedAnimationName);
            _eventEndedRoutined = AnimateClosingSoonLabel();
            StartCoroutine(_eventEndedRoutined);
        }

        /// <summary>
        /// Updates the time-left label once per second while the portal is closing soon, then sets
        /// the event-ended text after the loop ends. _eventEndedRoutined is never reset to null
        /// here, so the countdown runs at most once per page instance.
        /// </summary>
        private IEnumerator AnimateClosingSoonLabel()
        {
            PortalController portal = Main.Instance.Session.TravelMap.Portal;

            while (portal.IsClosingSoon())
            {
                var leftTime = portal.GetEventTimeLeft();
                _eventTimeLeftLabel.text = Localization.Get("LID.Portal.Event.Ended.TimeLeft",
                    DateUtils.FormatSeconds(leftTime, 2));

                yield return new WaitForSeconds(1f);
            }
            
            _eventTimeLeftLabel.text = Localization.Get("LID.Portal.Event.Ended");
        }

        #region BasePortalDialogContent

        /// <summary>
        /// Page transitions need no work on this page, so all four callbacks are empty.
        /// </summary>
        public override void OnShowBegin(PortalDialog dialog)
        {
        }
        public override void OnShowComplete()
        {
        }
        public override void OnHideBegin(PortalDialog dialog)
        {
        }
        public override void OnHideComplete()
        {
        }

        #endregion

        public void OnInfoButtonClicked()
        {
            Main.Instance.GuiManager.ShowTooltip<PortalInfoTooltip>(GetComponentInParent<GuiBase>(), _infoButton.position);
        }

        /// <summary>
        /// Reached through the dialog's OnStateChanged; refreshes the progress bar and only the
        /// carousel slots currently visible.
        /// </summary>
        public override void OnStateChanged()
        {
            var portal = Main.Instance.Session.TravelMap.Portal;
            _portalResourceProgress.SetProgress(portal.GetCapacityPortalResourceValue(), portal.GetRestPortalResourceValue());

            _wavesCarousel.RefreshVisibleItems();
        }
    }
}
