/*
 * Base for the collections dialog pages: Init stores the set manager before calling OnInit, so
 * overrides can already use Manager.
 */
using Sh.Collections;
using UnityEngine;

namespace Sh.UnityUI
{
	public abstract class CollectionDialogPageBase : MonoBehaviour
	{
		protected ICollectionSetManager Manager { get; private set; }

		public void Init(ICollectionSetManager manager)
		{
			Manager = manager;
			OnInit();
		}

		protected virtual void OnInit() {}

		public virtual void OnShow() {}

		public virtual void OnHide() {}

	}
}
