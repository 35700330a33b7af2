/*
 * Represents one hired auto-clicker on the location. Create builds a GameObject on the characters
 * layer, and the constructor adds the skeleton animation, a click handler and sometimes a contract
 * display, then registers with the timed-objects collection. The contract display is added only on
 * the player's own location and only while begging is not over. All behaviour goes through an AI
 * controller, the visit variant on visited locations. On each game-time tick and on leaving the
 * editor the contract is checked: past the begging period it is cancelled. Otherwise the AI
 * resumes from a room while the contract is active, or from the queue once it has expired. Destroy
 * undoes the object, the display and the registration.
 */
using Sh.Animations;
using Sh.Rooms;
using Sh.Settings;
using Sh.Units;
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh.Location.AutoClicker
{
    public class AutoClicker : ITimeDependentBehaviour
    {
        private readonly bool _isVisit;
        private readonly AutoClickerAiController _ai;

        private AnchoredUiObjectWithComponent<AutoClickerContractDisplay> _contractDisplay;
        /// <summary>
        /// Grace period after the contract ends, in seconds, from the settings entry for this id;
        /// IsBeggingEnded measures the time since expiry against it.
        /// </summary>
        private readonly int _beggingSeconds;

        public int Id => Contract.GetAutoClickerId();
        public AutoClickerContract Contract { get; private set; }

        private AutoClicker(AutoClickerContract contract, GameObject ownerGameObject)
        {
            _isVisit = Game.IsVisitLocation();

            var data = DataHelper.AutoClicker.Get(contract.GetAutoClickerId());

            Contract = contract;
            _beggingSeconds = data.BeggingSeconds;
            // gameObject must be set before CreateAnimation and the AI controller, because both
            // use it and the controller also reads transform and Contract.
            gameObject = ownerGameObject;
            Animation = CreateAnimation(data);
            _ai = _isVisit ? new AutoClickerVisitAiController(this) : new AutoClickerAiController(this);

            gameObject.AddComponent<AutoClickerClickHandler>().Init(this);
            // On a visit, or once the grace period is over, no contract display is created.
            if (_isVisit == false && Contract.IsBeggingEnded(_beggingSeconds) == false)
            {
                AddContractDisplay();
            }

            // Registration is what makes UpdateGameTime run; Destroy removes it again.
            Game.Instance.TimedGameObjectsCollection.AddBehaviour(this);
        }

        public SkeletonAnimationComponent Animation { get; private set; }

        public GameObject gameObject { get; }

        public Transform transform => gameObject.transform;


        public static AutoClicker Create(AutoClickerContract contract)
        {
            var ownerGameObject = new GameObject($"auto_clicker_{contract.GetAutoClickerId()}")
            {
                layer = LayerMask.NameToLayer(LayersHelper.LayerCharacters)
            };

            return new AutoClicker(contract, ownerGameObject);
        }

        public void RenewContract(int duration)
        {
            // Contract.Renew either restarts an expired contract or extends an active one; the AI
            // then picks its next target.
            Contract.Renew(duration);
            _ai.OnContractRenewed();
        }

        public void StartWorking()
        {
            _ai.StartWorkingFromOutPoint();
        }

        public void ContinueWorking()
        {
            // The grace-period check comes first, so an auto-clicker far past expiry is cancelled
            // instead of being sent to the queue.
            if (Contract.IsBeggingEnded(_beggingSeconds))
            {
                _ai.OnContractCanceled();
                return;
            }

            // Active contract: resume from a room; expired but still within the grace period: wait
            // at the queue head.
            if (Contract.IsActive())
            {
                _ai.StartWorkingFromRoom();
            }
            else
            {
                _ai.StartWorkingFromQueue();
            }
        }

        private SkeletonAnimationComponent CreateAnimation(Sh.Settings.AutoClicker data)
        {
            var visualState = SkeletonVisualState.CreateForMob(data.Visual, true);

            var animation = gameObject.AddComponent<SkeletonAnimationComponent>();
            animation.SetVisualState(visualState);
            animation.SetAnimation(AnimationData.IDLE);
            // The starting facing is chosen at random, left or right with equal odds.
            animation.SetDirection(Random.Range(0, 2) == 0 ? AnimationDirection.LEFT : AnimationDirection.RIGHT);
            if (data.Visual.HasSkeletonScale)
            {
                animation.SetScale(data.Visual.SkeletonScale);
            }

            animation.SetUpdateInvisible(true);
            animation.ForceUpdateAnimation();

            return animation;
        }

        public void Destroy()
        {
            if (gameObject != null)
            {
                Object.Destroy(gameObject);
                Animation = null;
            }

            if (_contractDisplay != null)
            {
                _contractDisplay.Destroy();
                _contractDisplay = null;
            }

            // Game.Instance may already be gone when this runs, and then the removal is skipped.
            if (Game.Instance != null)
            {
                Game.Instance.TimedGameObjectsCollection.RemoveBehaviour(this);
            }
        }

        private void AddContractDisplay()
        {
            _contractDisplay = Main.Instance.GuiFactory.CreateAnchoredUiObject<AutoClickerContractDisplay>();
            _contractDisplay.GetAnchoredUiObject().Init(transform);
            var innerOffset = new Vector2(0, 0);
            var outerOffset = new Vector2(0, 4);
            _contractDisplay.GetAnchoredUiObject().SetVisibleContent(_contractDisplay.GetComponent(), -15,
                innerOffset,
                outerOffset);
            _contractDisplay.GetComponent().Init(Contract);
        }

        public void UpdateGameTime()
        {
            // On a visited location the contract is not checked and the AI gets no ticks from
            // here.
            if (_isVisit)
            {
                return;
            }

            if (Contract.IsBeggingEnded(_beggingSeconds))
            {
                _ai.OnContractCanceled();
                return;
            }

            _ai.OnUpdateGameTime();
        }

        public TimeDependentType GetTimeDependentType()
        {
            return TimeDependentType.LocationBehaviour;
        }

        public int GetTimeDependentId()
        {
            return 10;
        }

        public void SetEditorState(bool editorEnabled)
        {
            // Any pending click from an action animation is dropped before the AI is swapped.
            _ai.ClearAnimationActionEvent();
            if (editorEnabled)
            {
                _ai.OnEditorOpened();
            }
            else
            {
                // Leaving the editor re-runs the start decision, so an auto-clicker whose grace
                // period ran out while the editor was open is cancelled at this point.
                ContinueWorking();
            }
        }

        public void StopPerforming()
        {
            _ai.StopPerforming();
        }
    }
}
