using UnityEngine;

namespace Sh.Location
{
    /// <summary>
    /// Destroys its game object once the delay has passed.
    /// </summary>
    public class SelfDestroyer : MonoBehaviour
    {
        private float _delay;
        private float _startTime;

        public void SetDelay(float delay)
        {
            _delay = delay;
            _startTime = Time.time;
        }

        private void Update()
        {
            if (Time.time - _startTime >= _delay)
            {
                Destroy(gameObject);
            }
        }
    }
}
