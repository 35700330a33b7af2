/*
 * Runs one wish shown above a unit. Init adds a bubble with the wish icon or text and enables
 * clicking. The timed collection calls UpdateGameTime, which fails the wish once its time is up. A
 * click on the bubble either pays the cost and succeeds or, when resources are short, shows a
 * notice and leaves the wish open. Success and failure each mark the outcome once, play the
 * entry's rewards or fines on the unit and destroy the component. A random event on the unit
 * blocks clicks until it finishes.
 */
using Sh.Animations;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Units;
using UnityEngine;

namespace Sh.Units
{
    public class WishComponent : MonoBehaviour, ITimeDependentBehaviour, IClickActivityHolder, Rooms.StateListeners.IRandomEventListener
    {
        private Unit _unit;
        private Wish _wish;
        private WishEntry _wishEntry;
        private UnityUI.LocationObjectsElements.UnitPhrase _phrase;

        private bool _clickActivity;
        private bool _isFailed;
        private bool _isSuccess;
        private bool _underRandomEvent;

        protected void Awake()
        {
            // Registered here and removed in OnDestroy; while registered, the collection drives
            // UpdateGameTime.
            Game.Instance.TimedGameObjectsCollection.AddBehaviour(this);
            _unit = GetComponentInParent<Unit>();
        }

        protected void OnDestroy()
        {
            if (Game.Instance != null)
            {
                Game.Instance.TimedGameObjectsCollection.RemoveBehaviour(this);
            }

            Destroy(_phrase);
            // Tells the click helper the unit lost this activity holder, including when the wish
            // ends by failure, which does not notify anyone itself.
            ChangeClickActivity(false);
        }

        /// <summary>
        /// Must be called right after AddComponent, because GetLeftTime and InitPhrase read the
        /// entry and wish set here.
        /// </summary>
        public void Init(WishEntry wishEntry, Wish wish)
        {
            _wish = wish;
            _wishEntry = wishEntry;
            InitPhrase();
            ChangeClickActivity(true);
        }

        public TimeDependentType GetTimeDependentType()
        {
            return TimeDependentType.LocationBehaviour;
        }

        public int GetTimeDependentId()
        {
            return 2;
        }

        private int GetLeftTime()
        {
            // Seconds left on the server clock: a start of 1000, a duration of 300 and a server
            // time of 1250 leave 50. The value goes negative after expiry.
            return _wishEntry.StartTime + _wishEntry.Duration - GameTime.ServerTime;
        }

        private void InitPhrase()
        {
            _phrase = gameObject.AddComponent<UnityUI.LocationObjectsElements.UnitPhrase>();
            _phrase.SetBubbleImage("bubble");
            _phrase.Bubble.OnClickAction += RealizeClickActivity;

            // The icon takes precedence over text; with neither, the bubble is still added, but
            // only an error is logged.
            if (!string.IsNullOrEmpty(_wish.Icon))
                _phrase.ShowIcon(Main.Instance.SpriteStorages.WishIcons.GetSprite(_wish.Icon), GetLeftTime());
            else if (!string.IsNullOrEmpty(_wish.Text))
                _phrase.ShowText(Localization.Get(_wish.Text), GetLeftTime());
            else
                Sh.Utils.Log.Logger.Error("Wish is empty(no icon, no text)");
        }

        public void UpdateGameTime()
        {
            if (GetLeftTime() <= 0)
            {
                Fail();
            }
        }

        public void SetVisible(bool active)
        {
            if (_phrase != null)
                _phrase.SetVisibility(active);
        }

        public ClickActivityPriority GetPriority()
        {
            return ClickActivityPriority.Wish;
        }

        private void ChangeClickActivity(bool activity)
        {
            _clickActivity = activity;
            ClickActivityHolderHelper.OnActivityHoldersChanged(_unit);
        }

        public bool HasClickActivity()
        {
            // Clickable only while enabled, not under a random event and not yet resolved either
            // way.
            return !_underRandomEvent && !_isFailed && !_isSuccess && _clickActivity;
        }

        public bool IsDestroyed()
        {
            // True as soon as an outcome is set, even though Unity removes the component only at
            // the end of the frame.
            return _isFailed || _isSuccess;
        }

        public void RealizeClickActivity()
        {
            // Rechecked on click because time can run out between timed updates.
            if (GetLeftTime() <= 0)
            {
                Fail();
                return;
            }

            if (Game.Instance.Location.OurResources.HasEnoughResources(
                ResourcesCollection.CreateFromData(_wish.Cost)))
            {
                Success();
            }
            else
            {
                var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
                dialog.InitOkDialog(Localization.Get("LID.Wishes.NotEnouchResources.Title"),
                    Localization.Get("LID.Wishes.NotEnouchResources.Message"), Localization.Get("LID.Ok"));
            }

            // Click sounds play both on success and on the not-enough-resources notice, but not
            // when the wish has expired.
            Main.Instance.Audio.PlaySound(Audio.SoundIds.Click);
            Game.Instance.Location.UnitsSounds.TryPlaySound(UnitSoundType.ClickWishes,
                DataHelper.GetSoundsSettings().ClickWishesSoundsList, _unit.Sex);
        }

        private void Success()
        {
            // Guards against a second outcome, for example a click and an expiry in the same
            // frame.
            if (_isSuccess || _isFailed) return;

            _isSuccess = true;
            ChangeClickActivity(false);

            // Inverting the cost turns it into a negative delta that deducts the resources, and
            // each spent resource gets a flight effect from the unit.
            var payment = ResourcesCollection.CreateFromData(_wish.Cost).Invert();
            Game.Instance.Location.OurResources.DeltaResources(payment);
            foreach (var pair in payment)
                CollectedResourcesFlight.Start(_unit.gameObject, pair.Key, pair.Value);

            PlayFunAnimation(_unit);

            Main.Instance.Session.Wishes.WishSuccess(_wishEntry);
            ShowRewardsOrFines(_wishEntry.UnitId, _wishEntry.RewardsList);
            Destroy(this);
        }

        public static AnimationData CreateFunAnimation(Unit unit, bool isNeedDebAnimation)
        {
            string animationName = isNeedDebAnimation ? "deb" : "fun";
            AnimationData settedAnimation = unit.SkeletonAnimation.GetCurrentAnimationData();
            return new AnimationData(animationName, false)
                {
                    Next = (settedAnimation == null || settedAnimation.Name == animationName) ? AnimationData.IDLE : settedAnimation,
                    Essential = true,
                };
        }

        public static void PlayFunAnimation(Unit unit)
        {
            if (unit.MustPlayWishAnimation())
            {
                // Integer Range excludes its upper bound, so this picks from 1 to 99, and 10 of
                // those 99 values choose the deb animation.
                bool isNeedDebAnimation = Random.Range(1, 100) <= 10;
                unit.SkeletonAnimation.SetAnimationImmediately(CreateFunAnimation(unit, isNeedDebAnimation));
                if (isNeedDebAnimation) 
                    unit.gameObject.AddComponent<DubFunAnimationComponent>();
            }
        }

        private void Fail()
        {
            if (_isSuccess || _isFailed) return;

            _isFailed = true;
            ShowRewardsOrFines(_wishEntry.UnitId, _wishEntry.FinesList);
            Destroy(this);
        }

        private static void ShowRewardsOrFines(int unitId, System.Collections.Generic.IList<Reward> rewardsOrFines)
        {
            // Looks the unit up by the entry's id; when that unit is gone, only an error is
            // logged.
            Unit unit = Game.Instance.Location.Units.GetUnitById(unitId);
            if (unit != null)
                RewardsManager.PlayEffects(unit.gameObject, rewardsOrFines);
            else
                Sh.Utils.Log.Logger.Error(string.Format("unit with id {0} not found!", unitId));
        }

        public void OnRandomEventStarted()
        {
            _underRandomEvent = true;
            ClickActivityHolderHelper.OnActivityHoldersChanged(_unit);
        }

        public void OnRandomEventFinished()
        {
            _underRandomEvent = false;
            ClickActivityHolderHelper.OnActivityHoldersChanged(_unit);
        }
    }
}
