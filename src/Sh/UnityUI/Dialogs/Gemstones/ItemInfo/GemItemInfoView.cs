/*
 * Abstract base for the per-type panels that GemItemInfoDialog instantiates, fills from item data
 * and consults about sharing to chat.
 */
#region

using Sh.UnityUI.Dialogs.ShareToChat;
using UnityEngine;

#endregion

namespace Sh.UnityUI.Dialogs.Gemstones.ItemInfo
{
	public abstract class GemItemInfoView : MonoBehaviour
	{
		public abstract void Init(GemDragItemData data);

		public abstract bool IsShareToChatButtonVisible();
		public abstract void HandleShareToChat(ShareToChatDialogButtons buttonsType);
	}
}
