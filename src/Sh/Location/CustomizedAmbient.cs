/*
 * Serialized background overlay color, fog color and fog data; both colors default to white.
 */
using UnityEngine;

namespace Sh.Location
{
	public class CustomizedAmbient : MonoBehaviour
	{
		public Color backgroundOverlayColor = Color.white;
		public Color fogColor = Color.white;
		public Vector4 fogData;
	}
}
