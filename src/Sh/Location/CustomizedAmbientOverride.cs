/*
 * Serialized fog color, fog data and fog lerp factor; the color defaults to white.
 */
using UnityEngine;

namespace Sh.Location
{
	public class CustomizedAmbientOverride : MonoBehaviour
	{
		public Color fogColor = Color.white;
		public Vector4 fogData;
		public float fogLerpFactor;
	}
}
