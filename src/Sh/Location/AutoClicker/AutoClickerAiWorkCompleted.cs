/*
 * Handles an auto-clicker whose contract has expired. It registers with the location queue as a
 * provider and walks at walking pace to the queue head, moved by a fixed offset and by the shift
 * the queue assigns. On arrival it plays the waiting animation and shows an expired-contract
 * display above itself. After that, each ACTION event of the animation either shows a bubble or
 * hides it with a resource explosion, in turn, and each new bubble alternates between fighter and
 * gold. A queue shift that arrives while the clicker is walking is applied when the path
 * completes; otherwise the clicker jumps to the new spot at once.
 */
using Sh.Animations;
using Sh.Location.QueuedObjectsManagement;
using Sh.UI;
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh.Location.AutoClicker
{
    public class AutoClickerAiWorkCompleted : AutoClickerAi, IQueuedObjectsProvider
    {
        private static readonly Vector3 AdditionalOffset = new Vector3(-1.2f, 0, 0);
        private static readonly AnimationData WaitingAnimation = new AnimationData("waiting", true);

        private ILocationObjectsQueue _queue;
        private bool _needRefreshPosition;

        private Vector3 _shiftPostion = Vector3.zero;

        /// <summary>
        /// With these initial values, the first ACTION event after arrival hides the display with
        /// an explosion, the second shows a fighter bubble, the third hides it again and the fourth
        /// shows a gold one.
        /// </summary>
        private AnimationActionType _currentAnimationAction = AnimationActionType.MustHideBubble;
        private BubbleType _curreBubble;

        private AnchoredUiObjectWithComponent<AutoClickerContractExpiredDisplay> _display;
        private bool _pathCompleted;

        public event System.Action ProviderChanged;

        private AnimationActionType NextAction()
        {
            return _currentAnimationAction == AnimationActionType.MustHideBubble
                ? AnimationActionType.MustShowBubble
                : AnimationActionType.MustHideBubble;
        }

        private BubbleType NextBubble()
        {
            return _curreBubble == BubbleType.Gold
                ? BubbleType.Fighter
                : BubbleType.Gold;
        }

        protected override void OnInit()
        {
            base.OnInit();
            _queue = Game.Instance.Location.Queue;
            _queue.RegisterProvider(this);

            // Registered once here and removed in OnDestroy.
            AnimationController.AddListener(AnimationEventType.ACTION, OnAnimationAction);
        }

        protected override bool MustRunning()
        {
            return false;
        }

        protected override Waypoints.Path GetPath()
        {
            var result = Game.Instance.Location.Rooms.LocationGraph.GetPath(transform.position, GetHeadPostion());
            // The graph path is extended with the exact head point as its last waypoint.
            result.Add(new Waypoints.Point(GetHeadPostion()));
            return result;
        }

        protected override void OnPathComplete()
        {
            AnimationController.SetAnimation(WaitingAnimation);

            // The display is created only once; later arrivals through SetPositionImmediately
            // reuse it.
            if (_display == null)
            {
                _display = Main.Instance.GuiFactory.CreateAnchoredUiObject<AutoClickerContractExpiredDisplay>();
                _display.GetAnchoredUiObject().Init(transform, new Vector3(0f, 2.2f));
            }

            _pathCompleted = true;

            // A shift that came in during the walk is applied now; SetPositionImmediately clears
            // the flag before calling back into OnPathComplete, so this does not repeat.
            if (_needRefreshPosition)
            {
                SetPositionImmediately();
            }
        }

        private void OnAnimationAction(AnimationEventType type)
        {
            // ACTION events before arrival are ignored, since the display does not exist yet.
            if (_pathCompleted == false)
            {
                return;
            }

            if (_currentAnimationAction == AnimationActionType.MustShowBubble)
            {
                if (_curreBubble == BubbleType.Gold)
                {
                    _display.GetComponent().SetGold();
                }
                else
                {
                    _display.GetComponent().SetFighter();
                }
            }
            else
            {
                _display.GetComponent().Hide();
                CollectedResourcesFlight.AddExplosion(_display.GetComponent().transform.position);
            }

            _currentAnimationAction = NextAction();

            if (_currentAnimationAction == AnimationActionType.MustShowBubble)
            {
                _curreBubble = NextBubble();
            }
        }

        protected override void OnDestroy()
        {
            AnimationController.RemoveListener(AnimationEventType.ACTION, OnAnimationAction);
            if (_display != null)
            {
                _display.Destroy();
                _display = null;
            }

            base.OnDestroy();
            // The queue is unregistered only while a location still exists.
            if (Game.LocationExists())
            {
                _queue.UnregisterProvider(this);
            }
        }

        private Vector3 GetHeadPostion()
        {
            // Example: a head at (3, 1, 0) with a shift of (0.5, 0, 0) gives (2.3, 1, 0.5), since
            // the z value is always set to 0.5.
            var position = LocationObjectsQueue.HeadPosition + AdditionalOffset + _shiftPostion;
            return new Vector3(position.x, position.y, 0.5f);
        }

        public QueuedObjectsProviderPriority GetPriority()
        {
            return QueuedObjectsProviderPriority.PlacementOnLocation.Autoclicker;
        }

        public Vector3 GetShift()
        {
            return Vector3.zero;
        }

        public bool Visible()
        {
            return true;
        }

        public void SetShift(Vector3 shiftPosition)
        {
            _shiftPostion = shiftPosition;
            // While walking, the shift is stored and applied on arrival; otherwise the clicker
            // jumps now.
            if (_walker.IsMoving())
            {
                _needRefreshPosition = true;
            }
            else
            {
                SetPositionImmediately();
            }
        }

        public IQueuedObjectNavigationProvider GetNavigationProvider()
        {
            return EmptyQueuedObjectNavigationProvider.Instance;
        }

        public override void SetPositionImmediately()
        {
            // The mover is disabled so a walk in progress does not move the clicker away from the
            // head position again.
            _walker.PrepareDestroy();

            gameObject.transform.position = GetHeadPostion();
            _needRefreshPosition = false;

            OnPathComplete();
        }

        private enum AnimationActionType
        {
            MustShowBubble,
            MustHideBubble
        }

        private enum BubbleType
        {
            Gold,
            Fighter
        }
    }
}
