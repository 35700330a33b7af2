// Stand-in for the image-effect scripts of the engine's standard assets (a renderer effect): the blur keeps its settings; nothing is rendered.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class BlurModified : MonoBehaviour
	{
		public int iterations = 3;
		public float blurSpread = 0.6f;
		public Shader blurShader;
		public int SmallTextureDivider = 4;
	}
}
