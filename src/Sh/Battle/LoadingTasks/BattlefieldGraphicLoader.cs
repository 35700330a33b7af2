using System;
using UnityEngine;

namespace Sh.Battle.LoadingTasks
{
	/// <summary>
	/// Lives on the battle scene's root and loads the battlefield graphics through the given
	/// battleground loader; the loaded backdrop is put under it. Staying in the scene, it tells a
	/// later battle that the graphics are there already. Destroying it aborts a load in progress.
	/// </summary>
	public class BattlefieldGraphicLoader : MonoBehaviour
	{
		private IBattlegroundLoaderImpl _loader;
		private Transform _background;

		public void Init(IBattlegroundLoaderImpl loader, Action onLoaded, Action<float> onProgress)
		{
			_loader = loader;
			_loader.StartLoading(loaded =>
			{
				loaded.transform.SetParent(transform, true);
				_background = loaded.transform;
				_loader = null;
				if (onLoaded != null)
					onLoaded();
			}, onProgress);
		}

		public Transform GetBackgroundTransform()
		{
			return _background;
		}

		private void OnDestroy()
		{
			if (_loader != null)
			{
				_loader.Abort();
				_loader = null;
			}
		}
	}
}
