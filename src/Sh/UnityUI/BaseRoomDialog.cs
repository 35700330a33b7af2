/*
 * Binds a dialog to one room. Init(RoomBase) stores the room and subscribes Close to its
 * RefreshRoom event, so a refresh of the room hides the dialog. It fills the header, if one is
 * assigned, with the localized room name, adding the grade unless the room is broken. It then
 * calls the protected Init() hook for subclasses, and Hide drops the subscription again.
 */
using System.Text;
using Sh.Rooms;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public partial class BaseRoomDialog : BaseDialog
	{
		[SerializeField]
		protected Text header;

		protected RoomBase room;

		public void Init(RoomBase room)
		{
			this.room = room;

			this.room.RefreshRoom += Close;
			if (this.header != null)
			{
				StringBuilder sb = new StringBuilder();

				sb.Append(Localization.Get(room.Room.Name));

				if (!this.room.IsBroken())
				{
					sb.Append(" (" + Localization.Get("LID.Rooms.Grade") + " " + room.GradeToDisplay + ")");
				}

				this.header.text = sb.ToString();
			}

			this.Init();
		}

		protected virtual void Init()
		{
		}

		private void Close()
		{
			this.Hide();
		}

		public override void Hide(bool immediate = false)
		{
			base.Hide(immediate);

			if (this.room != null && this.room.RefreshRoom != null)
			{
				this.room.RefreshRoom -= this.Close;
			}
		}
	}
}
