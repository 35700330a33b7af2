using Sh.Animations;
using Sh.Location.QueuedObjectsManagement;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;

namespace Sh
{
    /// <summary>
    /// On-map merchant figure; it joins the location queue as soon as it is created.
    /// </summary>
    public class MerchantView : MonoBehaviour, IQueuedObjectsProvider
    {
        public event System.Action ProviderChanged;

        private SkeletonAnimationComponent _animation;
        private Merchant _merchant;
        private MerchantClickHandler _clickHandler;
        private int _timeToEnd;
        private bool _canBeRecalled;
        private DisappearAnimation _disappear;
        private Vector3 _shiftPosition = Vector3.zero;
        
        public static MerchantView Create()
        {
            GameObject go = new GameObject("merchant_object");
            go.layer = LayerMask.NameToLayer(LayersHelper.LayerCharacters);
            MerchantView merchantView = go.AddComponent<MerchantView>();
            // Awake runs in AddComponent before this deactivation, so the animation and queue
            // registration already exist.
            go.SetActive(false);
            return merchantView;
        }

        protected void Awake()
        {
            _animation = gameObject.AddComponent<SkeletonAnimationComponent>();
            _clickHandler = gameObject.AddComponent<MerchantClickHandler>();
            Game.Instance.Location.Queue.RegisterProvider(this);
        }

        protected void OnEnable()
        {
            if (_animation != null)
            {
                _animation.AddListener(AnimationEventType.COMPLETED, OnAnimationCompleted);
            }
            Main.Instance.TimeUpdater.TimeStepPerformed += OnTimeStepTicked;
        }

        protected void OnDisable()
        {
            if (_animation != null)
            {
                _animation.RemoveListener(AnimationEventType.COMPLETED, OnAnimationCompleted);
            }
            Main.Instance.TimeUpdater.TimeStepPerformed -= OnTimeStepTicked;
        }

        /// <summary>
        /// After each finished clip another is picked; a clip the skeleton lacks falls back to
        /// "idle".
        /// </summary>
        private void OnAnimationCompleted(AnimationEventType type)
        {
            if (_animation != null)
            {
                AnimationData animation = MerchantAnimation.RandomAnimation;
                if (_animation.SkeletonHasAnimation(animation))
                {
                    _animation.SetAnimation(animation);
                }
                else
                {
                    _animation.SetAnimation(new AnimationData("idle", true));
                }
            }
        }

        private void RefreshAnimation()
        {
            if (_animation == null || Game.IsNotOurNormalLocation())
                return;
            SkeletonVisualState skeletonVisualState = SkeletonVisualState.CreateForMob(_merchant.Visual, true);
            _animation.SetVisualState(skeletonVisualState);
            _animation.SetAnimation(MerchantAnimation.IdleAnimation);
            if (_merchant.Visual.HasSkeletonScale)
            {
                _animation.SetScale(_merchant.Visual.SkeletonScale);
            }
            _animation.ForceUpdateAnimation(false, float.NaN);
            transform.position = QueuePosition;
            _clickHandler.Refresh();
        }

        public void RefreshByState(MerchantEntry merchant, bool canBeRecalled)
        {
            _canBeRecalled = canBeRecalled;
            // With no merchant, settings of id 1 are used for a figure that can be recalled.
            int merchantId = merchant == null ? 1 : merchant.MerchantId;
            _timeToEnd = merchant == null ? 0 : merchant.EndTime;
            
            if (merchant != null || _canBeRecalled)
            {
                gameObject.SetActive(true);

                // Visuals rebuild only when the merchant id changes.
                if (_merchant == null || _merchant.Id != merchantId)
                {
                    _merchant = DataHelper.Merchant.GetSettings(merchantId);
                    RefreshAnimation();
                }

                SetMerchantEnable(merchant != null);
            }
            else
            {
                gameObject.SetActive(false);
            }

            RefreshLocationQueue();
        }
        
        private void RefreshLocationQueue()
        {
            if (ProviderChanged != null)
            {
                ProviderChanged();
            }
        }

        private void OnTimeStepTicked()
        {
            // 0 means no merchant end time, so nothing expires.
            if (_timeToEnd <= 0)
            {
                return;
            }
            
            if (_timeToEnd > GameTime.ServerTime)
            {
                return;
            }

            // A recallable merchant just hides; otherwise a disappear animation is added once.
            if (_canBeRecalled)
            {
                SetMerchantEnable(false);
            }
            else if (_disappear == null)
            {
                _disappear = gameObject.AddComponent<DisappearAnimation>();
            }

            RefreshLocationQueue();
        }

        private void SetMerchantEnable(bool value)
        {
            if (value)
            {
                if (_disappear != null)
                {
                    Destroy(_disappear);
                }
                // Re-enables the renderer in case a disappear animation turned it off.
                _animation.GetComponent<MeshRenderer>().enabled = true;
            }
            gameObject.SetActive(value);
        }

        public QueuedObjectsProviderPriority GetPriority()
        {
            return QueuedObjectsProviderPriority.PlacementOnLocation.Merchant;
        }

        /// <summary>
        /// The merchant is not among the objects the queue's navigation leads to.
        /// </summary>
        public IQueuedObjectNavigationProvider GetNavigationProvider()
        {
            return null;
        }

        public Vector3 GetShift()
        {
            // Each visible merchant pushes providers behind it 4 units left.
            return new Vector3(-4, 0);
        }

        public Vector3 GetGuiOffset()
        {
            return new Vector3(0, 2.2f);
        }

        public bool Visible() 
        {
            // Hidden while a tutorial runs or after the end time, regardless of object activity.
            return _timeToEnd > GameTime.ServerTime && !Main.Instance.Session.Tutorial.IsUnderAnyTutorial();
        }

        public void SetShift(Vector3 shiftPosition)
        {
            _shiftPosition = shiftPosition;
        }

        private Vector3 QueuePosition
        {
            get
            {
                return LocationObjectsQueue.HeadPosition + _shiftPosition;
            }
        }
        
        public void HideByTutorial()
        {
            gameObject.SetActive(false); 
            RefreshLocationQueue();
        }

        public void ShowAfterTutorial()
        {
            gameObject.SetActive(true);
            RefreshLocationQueue();
        }
    }
}
