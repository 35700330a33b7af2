/*
 * Temporary phrase bubble for a unit or another object. The first call of SetBubbleImage, ShowText
 * or ShowIcon creates a UnitBubble. It is anchored to the unit's skeleton follower, or to this
 * transform when there is no Unit component, each with its own offset. ShowText and ShowIcon
 * restart the countdown, and when it runs out the component destroys itself and OnDestroy removes
 * the bubble.
 */
using Sh.Units;
using UnityEngine;

namespace Sh.UnityUI.LocationObjectsElements
{
    public class UnitPhrase : MonoBehaviour
    {
        private static readonly Vector3 _unitAdjust = new Vector3(-.2f, 0.9f, 0f);
        private static readonly Vector3 _otherAdjust = new Vector3(-.55f, 2.1f, 0f);

        private Unit _unit;
        private float _timeLeft;

        public UnitBubble Bubble;

        protected Vector3 Adjust => _unit != null ? _unitAdjust : _otherAdjust;

        protected Transform Transform => _unit != null ? _unit.GetSkeletonFollower() : transform;

        protected void Awake()
        {
            // Read once on Awake; Adjust and Transform choose the unit or non-unit anchoring from
            // it.
            _unit = GetComponent<Unit>();
        }

        public void SetVisibility(bool visibility)
        {
            if (Bubble != null)
            {
                Bubble.gameObject.SetActive(visibility);
            }
        }

        public void SetBubbleImage(string image)
        {
            InitBubbleIfNull();
            Bubble.SetBubble(image);
        }

        private void InitBubbleIfNull()
        {
            if (Bubble != null) return;
            var anchoredObject = Main.Instance.GuiFactory.CreateAnchoredUiObject<UnitBubble>();
            Bubble = anchoredObject.GetComponent();
            anchoredObject.GetAnchoredUiObject().Init(Transform, Adjust);
        }

        public void ShowText(string text, float duration)
        {
            InitBubbleIfNull();
            _timeLeft = duration;
            Bubble.SetText(text);
        }

        public void ShowIcon(Sprite sprite, float duration)
        {
            InitBubbleIfNull();
            _timeLeft = duration;
            Bubble.SetImage(sprite);
        }

        private void Update()
        {
            // _timeLeft starts at zero, so unless ShowText or ShowIcon sets a duration before the
            // first Update, the component removes itself on that frame.
            _timeLeft -= Time.deltaTime;
            if (_timeLeft <= 0)
            {
                // Only this component is destroyed, not its game object; OnDestroy then removes
                // the bubble.
                Destroy(this);
            }
        }

        private void OnDestroy()
        {
            if (Bubble != null)
            {
                Destroy(Bubble.gameObject);
            }
        }
    }
}
