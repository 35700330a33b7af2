/*
 * Serialized list of window renderers, with their mesh filters and narrow flags.
 */
using System;

using UnityEngine;

namespace Sh
{
	public class CustomizableWindowContainer : MonoBehaviour
	{
		[Serializable]
		public struct CustomizableWindowRenderer
		{
			public Renderer renderer;
			public MeshFilter meshFilter;
			public bool isNarrow;
		}

		public CustomizableWindowRenderer[] windows;
	}
}
