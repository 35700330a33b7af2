/*
 * Base for a reward animation shown under an instantiated root object. The calls go in this order:
 * Init creates the root, PrepareRewards lets the subclass fill it, Start registers the root's
 * raycaster for input and launches the animation, and Drestroy unregisters the raycaster and
 * destroys the root.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;
using Resources = UnityEngine.Resources;

namespace Sh.UnityUI.Rewards.Animations
{
	public abstract class BaseRewardAnimation
	{
		private static ShowRewardRootObject _rootObjectPrefab;

		protected ShowRewardRootObject _rootObject;

		private GraphicRaycaster _chestRaycaster;

		private static ShowRewardRootObject RootObjectPrefab
		{
			get
			{
				// The prefab is loaded once and cached in a static field that every instance
				// shares.
				return _rootObjectPrefab ?? (_rootObjectPrefab = Resources.Load<ShowRewardRootObject>("Prefabs/Gui/RewardRootObject"));
			}
		}

		public abstract void PrepareRewards(IList<Reward> rewards);

		public void Init()
		{
			_rootObject = UnityEngine.Object.Instantiate(RootObjectPrefab);
		}

		public void Start()
		{
			_chestRaycaster = _rootObject.GetComponentInChildren<GraphicRaycaster>();
			// Registering the raycaster lets the root's UI receive input; Drestroy removes it
			// again.
			Main.Instance.InputModuleImpl.AddGuiRaycaster(_chestRaycaster);
			LaunchAnimation();
		}

		protected abstract void LaunchAnimation();

		public void Drestroy()
		{
			Main.Instance.InputModuleImpl.RemoveGuiRaycaster(_chestRaycaster);
			UnityEngine.Object.Destroy(_rootObject.gameObject);
		}
	}
}
