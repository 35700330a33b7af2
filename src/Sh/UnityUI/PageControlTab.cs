/*
 * A tab for a page control. It holds an integer id and optional arbitrary data, shows an icon or a
 * text, switches between active and inactive backgrounds, and passes clicks to a delegate set with
 * SetOnClick. The swapStates flag inverts which background means active. It is read only in
 * Activate and Deactivate, so SwapStates has no visible effect until one of those runs.
 */
using UnityEngine;
using UnityEngine.UI;


namespace Sh.UnityUI
{
	public class PageControlTab : MonoBehaviour
	{
		[SerializeField] protected Image icon;
		[SerializeField] protected Text text;
		[SerializeField] protected Image activeBack;
		[SerializeField] protected Image nonActiveBack;

		[SerializeField] protected bool _iconNativeSize;

		private int id;
		
		protected bool swapStates;
		
		private object data;

		private PageControl.OnTabSelected clickDelegate;


		private RectTransform _rectTransform;
		/// <summary>
		/// Caches the cast on first use. If the transform is not a RectTransform, the result is
		/// null and the cast is tried again on every access.
		/// </summary>
		public RectTransform RectTransform => _rectTransform ?? (_rectTransform = transform as RectTransform);

		public Image Icon
		{
			get { return icon; }
		}

		public void Init(int id, Sprite icon)
		{
			this.id = id;
			
			// A null sprite leaves the current icon in place. Native size is applied only when a
			// new sprite was set.
			if (icon != null && this.icon != null)
			{
				this.icon.sprite = icon;
				if(_iconNativeSize)
				{
					this.icon.SetNativeSize();
				}
			}
		}

		public void Init(int id, string text)
		{
			this.id = id;
			
			if(this.text != null)
			{
				this.text.text = text;
			}
		}
		
		public void InitCustomView(Sprite activeBack, Sprite nonActiveBack, Sprite icon)
		{
			// Unlike the Init overloads, this method makes no null checks, so all three images
			// must be assigned.
			this.activeBack.sprite = activeBack;
			this.nonActiveBack.sprite = nonActiveBack;
			this.icon.sprite = icon;
			if(_iconNativeSize)
			{
				this.icon.SetNativeSize();
			}
		}

		public virtual void Activate()
		{
			activeBack.enabled = !swapStates;
			nonActiveBack.enabled = swapStates;	
		}

		public virtual void Deactivate()
		{
			activeBack.enabled = swapStates;
			nonActiveBack.enabled = !swapStates;	
		}

		public void SetOnClick(PageControl.OnTabSelected onTabClicked)
		{
			clickDelegate = onTabClicked;
		}

		public int GetId()
		{
			return id;
		}

		public void SwapStates()
		{
			swapStates = !swapStates;
		}
		
		public void SetIdentifierData(object data)
		{
			this.data = data;
		}

		public object GetIdentifierData()
		{
			return data;
		}

		public void OnClick()
		{
			// Does nothing until SetOnClick has supplied a delegate. The tab passes itself, so the
			// handler can read its id or data.
			if (clickDelegate != null)
			{
				clickDelegate(this);
			}
		}
	}
}
