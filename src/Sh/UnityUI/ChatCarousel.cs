/*
 * Chat message carousel that recycles item views by view type and resizes its viewport around the
 * on-screen keyboard. StoreElement files a finished item under its message's view type.
 * RestoreElement reuses the last stored item of the matching type, or instantiates the prefab when
 * none is stored. OnKeyboardShown uses the default offsets captured in Start to shrink the
 * viewport or restore it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Chat;
using UnityEngine;

namespace Sh.UnityUI
{
	public class ChatCarousel : BaseCarousel<IChatMessage, ChatCarouselItem>
	{
		[SerializeField]
		private RectTransform _viewPort;
        
		private Vector2 _defaultOffsetMax;
		private Vector2 _defaultOffsetMin;
		
		protected void Start()
		{
			_defaultOffsetMax = _viewPort.offsetMax;
			_defaultOffsetMin = _viewPort.offsetMin;
		}
		
		/// <summary>
		/// Pooled by view type, so a message is only ever shown by an item built for its kind.
		/// </summary>
		private readonly Dictionary<Type, List<ChatCarouselItem>> _viewTypeToUnusedMessages =
			new Dictionary<Type, List<ChatCarouselItem>>();
		
		protected override void StoreElement(CarouselItem<IChatMessage> element)
		{
			var groupCarouselItem = (ChatCarouselItem) element;
			if (!_viewTypeToUnusedMessages.ContainsKey(groupCarouselItem.Data.GetViewType()))
				_viewTypeToUnusedMessages[groupCarouselItem.Data.GetViewType()] = new List<ChatCarouselItem>();

			_viewTypeToUnusedMessages[groupCarouselItem.Data.GetViewType()].Add(groupCarouselItem);
		}
		
		protected override CarouselItem<IChatMessage> RestoreElement(IChatMessage data)
		{
			var elementPair = _viewTypeToUnusedMessages.FirstOrDefault(element => element.Key == data.GetViewType());
			// FirstOrDefault on the dictionary yields a pair with a null list when no type
			// matches, which leads to a new instance.
			if (elementPair.Value != null && elementPair.Value.Count > 0)
			{
				var element = elementPair.Value.Last();
				elementPair.Value.Remove(element);
				// Cleared, then re-initialised with the new message.
				element.Clear();
				element.Init(data);
				return element;
			}
			else
			{
				var button = Instantiate(ItemPrefab);
				button.Init(data);
				return button;
			}
		}
		
		private Vector2 GetTopRightViewPortCorner()
		{
			var corners = new Vector3[4];
			_viewPort.GetWorldCorners(corners);
			var topRightCorner = corners[0];
			foreach (var corner in corners)
			{
				if (corner.x > topRightCorner.x
				    || corner.y > topRightCorner.y)
				    topRightCorner = corner;
			}
			return topRightCorner;
		}
		
		public void OnKeyboardShown(bool show, float keyboardHeight)
		{
			var worldHeight = Screen.height;
			var topRightCorner = GetTopRightViewPortCorner();
			// Overflow of the viewport's top above the screen height in local units, e.g. a top at
			// 2100 pixels on a 1920-pixel screen at scale 2 gives 90.
			var heightDifference = (topRightCorner.y - worldHeight) / _viewPort.transform.lossyScale.y;
			
			// The top is pulled down only when the keyboard is shown and the viewport overflows;
			// otherwise the default top offset returns.
			if (show && heightDifference > 0)
			{
				var offsetMax = _viewPort.offsetMax;
				offsetMax.y -= heightDifference;
				_viewPort.offsetMax = offsetMax;
			}
			else
			{
				_viewPort.offsetMax = _defaultOffsetMax;
			}

			// The bottom is raised by the keyboard height in local units, e.g. 600 pixels at scale
			// 2 raises it by 300; a zero height restores the default.
			_viewPort.offsetMin = new Vector2(_defaultOffsetMin.x, keyboardHeight > 0
				? _defaultOffsetMin.y + keyboardHeight / _viewPort.transform.lossyScale.y
				: _defaultOffsetMin.y);
		}
	}
}
