/*
 * Places a festival's content object on the location, either at a fixed spot taken from the
 * content or in the location's object queue, offset from the queue head, and makes it clickable
 * and animated. Create builds a new GameObject and adds this component. Unity runs Awake inside
 * AddComponent, before Init, so Awake registers the click handler and tutorial listeners while the
 * animation is only built once Init supplies the content. Tutorial start, continue and end events
 * switch the object's visibility and refresh the queue. A nested navigation provider reports the
 * object's bubble position, activity, icon and priority.
 */
using Sh.Location.QueuedObjectsManagement;
using Sh.Settings;
using Sh.Tutorial;
using Sh.UnityUI;
using UnityEngine;

namespace Sh.Festivals
{
    public class FestivalContentObjectOnLocation : MonoBehaviour, IQueuedObjectsProvider
    {
        private int _startTime;
        private FestivalContentObjectOnLocationClickHandler _clickHandler;

        private ObjectOnLocationFestivalContent _content;
        private FestivalContentObjectOnLocationAnimation _animation;
        /// <summary>
        /// Offset from the queue head, set through SetShift. It is ignored when the content has a
        /// fixed position.
        /// </summary>
        private Vector3 _shiftPosition = Vector3.zero;
        public int FestivalId { get; private set; }

        public event System.Action ProviderChanged;

        private IQueuedObjectNavigationProvider _navigationProvider;

        public static FestivalContentObjectOnLocation Create(FestivalContent content, int startTime, int festivalId)
        {
            var objectOnLocationContent = content.
                GetExtension<ObjectOnLocationFestivalContent>(
                    ObjectOnLocationFestivalContent.Ext);
            // The name includes the festival id, and IsHiddenByTutorial matches tutorial actions
            // against this name.
            var gameObject = new GameObject("festival_object_" + festivalId);

            gameObject.layer = LayerMask.NameToLayer(LayersHelper.LayerCharacters);
            var result = gameObject.AddComponent<FestivalContentObjectOnLocation>();
            result.Init(objectOnLocationContent, startTime, festivalId);
            return result;
        }

        private void Awake()
        {
            // Awake runs during AddComponent in Create, before Init, so _content is still null
            // here and TryInitAnimation returns early. Init calls it again once the content is
            // set.
            _clickHandler = gameObject.AddComponent<FestivalContentObjectOnLocationClickHandler>();
            Game.Instance.Location.Selectables.Add(_clickHandler);
            TryInitAnimation();

            var tutorial = Main.Instance.Session.Tutorial;
            tutorial.OnStartOrContinueTutorial += OnTutorialEvent;
            tutorial.OnEndTutorial += OnTutorialEvent;
        }

        protected void OnDestroy()
        {
            var tutorial = Main.Instance.Session.Tutorial;
            tutorial.OnStartOrContinueTutorial -= OnTutorialEvent;
            tutorial.OnEndTutorial -= OnTutorialEvent;
        }

        public QueuedObjectsProviderPriority GetPriority()
        {
            // The queue priority is derived from the festival's start time and id.
            return QueuedObjectsProviderPriority.PlacementOnLocation.CreateForFestival(_startTime, FestivalId);
        }

        public Vector3 GetShift()
        {
            // Objects with a fixed position report no shift, since UpdatePosition ignores the
            // queue for them. All others report 4 units along negative x.
            return _content.HasFixedPosition ? Vector3.zero : new Vector3(-4, 0);
        }

        private Vector3 GetGuiOffset()
        {
            return _content.HasBubbleOffset
                ? _content.BubbleOffset.ToUnity()
                : new Vector3(0, 3.1f, 0);
        }

        /// <summary>
        /// Deactivates the object while a tutorial that does not use it is running and reactivates
        /// it otherwise. It then refreshes queue positions and notifies ProviderChanged listeners.
        /// </summary>
        private void OnTutorialEvent()
        {
            gameObject.SetActive(Visible());
            RefreshLocationQueue();
            if (ProviderChanged != null)
            {
                ProviderChanged();
            }
        }

        private static void RefreshLocationQueue()
        {
            Game.Instance.Location.Queue.RefreshPositions();
        }

        public bool Visible()
        {
            // this != null uses Unity's overloaded comparison, so a destroyed component counts as
            // not visible.
            return this != null &&
                   !IsHiddenByTutorial();
        }

        private bool IsHiddenByTutorial()
        {
            var tutorial = Main.Instance.Session.Tutorial;
            // Hidden only while some tutorial runs and the current one has no action using this
            // object's name, for example festival_object_7 for festival id 7.
            return tutorial.IsUnderAnyTutorial() &&
                   !tutorial.CurrentTutorialContainsActionWithLocationObject(name);
        }

        public void SetShift(Vector3 shiftPosition)
        {
            _shiftPosition = shiftPosition;
            UpdatePosition();
        }

        private void UpdatePosition()
        {
            // A fixed position from the content takes precedence. Otherwise the object stands at
            // the queue head plus the shift from SetShift.
            transform.position = _content.HasFixedPosition
                ? _content.FixedPosition.ToUnity()
                : QueuePosition;
        }

        public IQueuedObjectNavigationProvider GetNavigationProvider()
        {
            return _navigationProvider;
        }

        private Vector3 QueuePosition
        {
            get { return LocationObjectsQueue.HeadPosition + _shiftPosition; }
        }

        private void Init(ObjectOnLocationFestivalContent content, int startTime, int festivalId)
        {
            FestivalId = festivalId;
            _startTime = startTime;
            _content = content;
            TryInitAnimation();
            _navigationProvider = new NavigationProvider(this);
        }

        private void TryInitAnimation()
        {
            // Returns early off the player's normal location, before Init has set the content, or
            // when an animation already exists, so the calls from Awake and Init add at most one
            // animation. The later steps use _clickHandler, which Awake creates first.
            if (Game.IsNotOurNormalLocation() || _content == null || _animation != null) return;
            _animation = gameObject.AddComponent<FestivalContentObjectOnLocationAnimation>();
            int _;
            // The out value from Init is not used.
            _animation.Init(_content.Visual, 0, out _, 1);
            UpdatePosition();
            _clickHandler.Refresh(_content.Type, _content.EntityId);
        }

        /// <summary>
        /// Removes the click handler from the location's selectables, then plays a disappear
        /// animation and destroys the object when it completes. The null checks cover an object
        /// that Unity has already destroyed.
        /// </summary>
        public void DisposeOnFestivalFinished()
        {
            if (Game.LocationExists())
            {
                Game.Instance.Location.Selectables.Remove(_clickHandler);
            }
            
            if (this != null && gameObject != null)
            {
                var anim = gameObject.AddComponent<DisappearAnimation>();
                anim.SetOnCompleteHandler(() =>
                {
                    Destroy(gameObject);
                });
            }
        }

        private class NavigationProvider : IQueuedObjectNavigationProvider
        {
            private readonly FestivalContentObjectOnLocation _target;

            public NavigationProvider(FestivalContentObjectOnLocation target)
            {
                _target = target;
            }

            public Vector3 GetBubblePosition()
            {
                return _target.transform.position + _target.GetGuiOffset();
            }

            public bool IsActive()
            {
                // Returns false while OnTutorialEvent has deactivated the object.
                return _target.gameObject != null
                       && _target.gameObject.activeSelf;
            }

            public void DisplayInBubble(Sh.UnityUI.Screens.MainScreenComponents.IQueuedObjectIcon queuedObjectIcon)
            {
                queuedObjectIcon.ShowFestivalObjectIcon(_target._content.NavigationIcon);
            }

            public QueuedObjectsProviderPriority GetBubblePriority()
            {
                return QueuedObjectsProviderPriority.Bubble.CreateForFestival(_target._startTime, _target.FestivalId);
            }
        }
    }
}
