/*
 * Drifts a cloud to the right inside the box given to Init. Once it passes the right edge, it
 * respawns at the left edge with a new height, scale and speed. Init must run before
 * RandomizePositionAndSpeed, since the bounds otherwise stay zero vectors.
 */
using UnityEngine;

namespace Sh
{
	public class CloudMover : MonoBehaviour
	{
		private Vector3 minPosition;
		private Vector3 maxPosition;

		private Transform cachedTransform;

		private float speed;

		private Vector3 startScale;

		private void Awake()
		{
			this.cachedTransform = this.transform;
			this.startScale = this.cachedTransform.localScale;
		}

		public void Init(Vector3 minPosition, Vector3 maxPosition)
		{
			this.minPosition = minPosition;
			this.maxPosition = maxPosition;
		}

		public void RandomizePositionAndSpeed()
		{
			this.cachedTransform.position = this.RandomPosition(false);
			this.cachedTransform.localScale = this.RandomScale();
			this.speed = CloudMover.RandomSpeed();
		}

		private void Update()
		{
			// Speed is 1 to 2 units per second along x only.
			this.cachedTransform.position += new Vector3(this.speed*Time.deltaTime, 0f);

			if (this.cachedTransform.position.x > this.maxPosition.x)
			{
				this.cachedTransform.position = this.RandomPosition(true);
				this.cachedTransform.localScale = this.RandomScale();
				this.speed = CloudMover.RandomSpeed();
			}
		}

		private static float RandomSpeed()
		{
			return UnityEngine.Random.Range(1f, 2f);
		}

		private Vector3 RandomScale()
		{
			// Scale is always relative to the scale captured in Awake, so repeated respawns never
			// compound it.
			return this.startScale*UnityEngine.Random.Range(0.8f, 1.1f);
		}

		private Vector3 RandomPosition(bool atStart)
		{
			Vector3 result = VectorUtils.RandomRange(this.minPosition, this.maxPosition);
			// Taking the lower of two uniform heights biases clouds toward minPosition.y.
			result.y = Mathf.Min(result.y, UnityEngine.Random.Range(this.minPosition.y, this.maxPosition.y));

			if (atStart)
			{
				result.x = this.minPosition.x;
			}
			return result;
		}
	}
}
