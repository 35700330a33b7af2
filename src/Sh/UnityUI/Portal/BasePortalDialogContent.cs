/*
 * Base for pages shown in a portal dialog. On Start it finds the PortalDialog among its parents,
 * and Hide and TryStartTutorial forward to it. Before Start, or with no such parent, they do
 * nothing. Subclasses handle the show, hide and state-change callbacks.
 */
using Sh.UnityUI.Portal;
using UnityEngine;

namespace Sh.UnityUI.Portal
{
	public abstract class BasePortalDialogContent : MonoBehaviour
	{
		[SerializeField]
		private RectTransform _rectTransform;

		public RectTransform RectTransform
		{
			get
			{
				return _rectTransform;
			}
		}

		private PortalDialog _owner;

		protected virtual void Start()
		{
			_owner = GetComponentInParent<PortalDialog>();
		}

		public void Hide()
		{
			if (_owner != null)
				_owner.OnHidePageClicked();
		}

		public void TryStartTutorial()
		{
			if (_owner != null)
				_owner.TryStartTutorial();
		}

		public abstract void OnShowBegin(PortalDialog dialog);
		public abstract void OnShowComplete();
		public abstract void OnHideBegin(PortalDialog dialog);
		public abstract void OnHideComplete();
		public abstract void OnStateChanged();
	}
}

namespace Sh.UnityUI.Portal
{
	/// <summary>
	/// Exposes the base tooltip's horizontal flip as a public method.
	/// </summary>
	public class DarkSoulsTooltip : BaseTooltip
	{
		public void Flip()
		{
			FlipHorizontal();
		}
	}
}
