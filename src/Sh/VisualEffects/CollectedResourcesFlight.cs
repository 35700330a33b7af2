using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh
{
    /// <summary>
    /// The effects of collected resources: resources flying from a location object or a dialog
    /// element to the resource counters, floating texts over rooms and transforms, and the small
    /// burst where a bubble pops. The flight itself is played by the location (Game); texts and
    /// bursts are short-lived objects that remove themselves.
    /// </summary>
    public static class CollectedResourcesFlight
    {
        private const float TextLifeTime = 1.5f;
        private const float TextRiseSpeed = 1f;
        private const float ExplosionLifeTime = 1f;

        /// <summary>
        /// Flies count pieces of the resource (happiness when the type is null) from the object.
        /// </summary>
        public static void Start(GameObject from, ResourceType? type, int count, GameObject parentGui = null)
        {
            if (from == null || count <= 0 || Camera.main == null)
            {
                return;
            }

            var screenPos = Camera.main.WorldToScreenPoint(GetEffectPosition(from));
            Game.Instance.TryToPlayResourceCollectEffect(type, screenPos, count, parentGui);
        }

        /// <summary>
        /// Shows the text above the room. When isLeitmotif is set, the room object is the text's
        /// anchor only and is destroyed together with the text.
        /// </summary>
        public static void ShowFlyingTextOnRoom(GameObject room, Vector2 sizeInMeters, string text, Color color, bool isLeitmotif)
        {
            if (room == null)
            {
                return;
            }

            var position = room.transform.position + new Vector3(0f, sizeInMeters.y, 0f);
            var flyingText = CreateText(position, text, color);
            if (isLeitmotif)
            {
                flyingText.Anchor = room;
            }
        }

        public static void ShowFlyingTextOnTransform(Transform target, string text, Color color)
        {
            if (target == null)
            {
                return;
            }

            CreateText(target.position, text, color);
        }

        public static void AddExplosion(Vector3 position)
        {
            var explosion = new GameObject("ResourcesExplosion");
            explosion.transform.position = position;
            Object.Destroy(explosion, ExplosionLifeTime);
        }

        /// <summary>
        /// The centre of a UI element, or the position of any other object.
        /// </summary>
        public static Vector3 GetEffectPosition(GameObject target)
        {
            var rectTransform = target.transform as RectTransform;
            if (rectTransform == null)
            {
                return target.transform.position;
            }

            var corners = new Vector3[4];
            rectTransform.GetWorldCorners(corners);
            return (corners[0] + corners[2]) / 2f;
        }

        private static FlyingText CreateText(Vector3 position, string text, Color color)
        {
            var textObject = new GameObject("FlyingText");
            textObject.transform.position = position;
            var label = textObject.AddComponent<Text>();
            label.text = text;
            label.color = color;
            return textObject.AddComponent<FlyingText>();
        }

        /// <summary>
        /// Rises for its life time, then removes itself and its anchor, if it has one.
        /// </summary>
        private class FlyingText : MonoBehaviour
        {
            public GameObject Anchor;

            private float _timeLeft = TextLifeTime;

            private void Update()
            {
                transform.position += Vector3.up * (TextRiseSpeed * Time.deltaTime);
                _timeLeft -= Time.deltaTime;
                if (_timeLeft > 0f)
                {
                    return;
                }

                if (Anchor != null)
                {
                    Destroy(Anchor);
                }

                Destroy(gameObject);
            }
        }
    }
}
