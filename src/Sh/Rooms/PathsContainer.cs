/*
 * Loads per-room waypoint paths from a local binary resource and serves them by room graphics
 * name. Lookups call Init lazily, and a failed load logs the error, deletes the resource, shows a
 * reload dialog and leaves the container uninitialized, so the next lookup tries again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Sh.Settings;
using Sh.UI;
using Sh.Waypoints;
using UnityEngine;
using ClientErrorType = Sh.Statistics.ClientErrorType;

namespace Sh.Rooms
{
	public class PathsContainer
	{
		private bool _initialized;

		private readonly Dictionary<string, Paths> _roomToPaths = new Dictionary<string, Paths>();

		public PathsContainer()
		{
		}

		public void Init()
		{
			byte[] localResource = Main.Instance.ResourcesManager.GetLocal<byte[]>("assets/waypoints/waypoints.bytes");
			if (localResource == null)
			{
				ErrorHandler.LogError("Failed to getLocal assets/waypoints/waypoints.bytes", ClientErrorType.FailedToLoadResource);
				Main.Instance.ResourcesManager.Delete("assets/waypoints/waypoints.bytes");

				ShowResourceLoadError();
				
				return;
			}
			try
			{
				BinaryReader binaryReader = new BinaryReader(new MemoryStream(localResource), Encoding.ASCII);

				// Entry count comes first, read as a little-endian Int32.
				int count = binaryReader.ReadInt32(); 
				for (int i = 0; i < count; i++)
				{
					// The name length is a single byte, so a name can be at most 255 ASCII bytes.
					int nameLength = binaryReader.ReadByte(); 
					string roomName = Encoding.ASCII.GetString(binaryReader.ReadBytes(nameLength)); 
					Paths paths = new Paths();
					// Paths reads its own data from the same reader, so its format decides where
					// the next entry starts.
					paths.Deserialize(binaryReader);
					// A repeated name overwrites the earlier entry.
					this._roomToPaths[roomName] = paths;
				}
			}
			catch (Exception e)
			{
				ErrorHandler.LogError("Failed to parse assets/waypoints/waypoints.bytes exception " + e, ClientErrorType.FailedToLoadResource);
				Main.Instance.ResourcesManager.Delete("assets/waypoints/waypoints.bytes");
				ShowResourceLoadError();
				return;
			}
			this._initialized = true;
		}

		private static void ShowResourceLoadError()
		{
			GuiFactory.ShowResourceLoadError(
				"LID.FacebookLogoutDialog.Title",
				"LID.Errors.DefaultDescription",
				"LID.Common.Reload",
				() => Main.Instance.SceneController.Reload(ReloadReason.FromError));
		}

		public Paths GetForRoom(RoomBase room)
		{
			return this.GetForRoom(GraphicUtils.GetRoomGraphicsName(room.Room));
		}

		public Paths GetForRoom(Sh.Settings.Room roomProto)
		{
			return this.GetForRoom(GraphicUtils.GetRoomGraphicsName(roomProto));
		}

		private Paths GetForRoom(string roomName)
		{
			if (!this._initialized)
			{
				this.Init();
			}
			// Returns null for an unknown room and also when loading failed.
			if (!this._roomToPaths.ContainsKey(roomName))
			{
				return null;
			}
			return this._roomToPaths[roomName];
		}
	}
}
