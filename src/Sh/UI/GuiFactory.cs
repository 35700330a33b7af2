/*
 * Creates GUI objects from prefabs loaded by path, where the path is PrefabsRoot plus a type's
 * simple name, and opens the common dialogs. The instance methods all go through one
 * GuiFactoryPrefabLoader, which also preloads the location screens and unloads unused resources.
 * The static helpers open dialogs through the GUI manager. Room dialogs are picked by room type
 * from two lookup tables, with an optional fallback for types that have no entry.
 */
namespace Sh.UI
{
	using System;
	using System.Collections.Generic;

	using global::Assets.Scripts.UnityUI.Dialogs;
	using global::Scripts.UnityUI.Dialogs;
	using Sh.Rooms;
	using Sh.ServerInteraction;
	using Sh.UI.Windows;
	using Sh.UnityUI;
	using Sh.UnityUI.Craft;
	using Sh.UnityUI.Defence;
	using Sh.UnityUI.Dialogs;
	using Sh.UnityUI.LocationObjectsElements;
	using Sh.UnityUI.Screens;

	using UnityEngine;

	using Object = UnityEngine.Object;
	using RoomType = Sh.Settings.Room.Types.Type;

	/// <summary>
	/// Creates GUI objects from their prefabs, found by type name under PrefabsRoot, and holds the
	/// shortcuts that show the common dialogs.
	/// </summary>
	public class GuiFactory
	{
		private const string PrefabsRoot = "Prefabs/Gui/";

		/// <summary>
		/// Info dialog for each room type. For a type missing here, ShowRoomInfoDialog logs an
		/// error and returns null. Barracks use the generic dialog with a units panel.
		/// </summary>
		private static readonly Dictionary<RoomType, Func<BaseRoomDialog>> RoomInfoDialogs = new Dictionary<RoomType, Func<BaseRoomDialog>>
		{
			{RoomType.PRODUCTION, () => Main.Instance.GuiManager.ShowDialog<ProductionRoomInfoDialog>()},
			{RoomType.STORAGE, () => Main.Instance.GuiManager.ShowDialog<StorageInfoDialog>()},
			{RoomType.BARRACKS, () => Main.Instance.GuiManager.ShowDialog<BaseRoomDialogWithUnitsPanel>()},
			{RoomType.LIVING_ROOM, () => Main.Instance.GuiManager.ShowDialog<LivingRoomInfoDialog>()},
			{RoomType.HOSPITAL, () => Main.Instance.GuiManager.ShowDialog<HospitalRoomInfoDialog>()},
			{RoomType.TRAINING, () => Main.Instance.GuiManager.ShowDialog<TrainingRoomInfoDialog>()},
			{RoomType.THRONE, () => Main.Instance.GuiManager.ShowDialog<ThroneRoomInfoDialog>()},
			{RoomType.ARSENAL, () => Main.Instance.GuiManager.ShowDialog<ArsenalInfoDialog>()},
			{RoomType.WORKSHOP, () => Main.Instance.GuiManager.ShowDialog<WorkshopRoomInfoDialog>()},
			{RoomType.SPELL_FACTORY, () => Main.Instance.GuiManager.ShowDialog<SpellFactoryRoomInfoDialog>()},
			{RoomType.SPELL_UPGRADE_FACTORY, () => Main.Instance.GuiManager.ShowDialog<SpellUpgradeRoomInfoDialog>()},
			{RoomType.CLAN_HALL, () => Main.Instance.GuiManager.ShowDialog<ClanHallInfoDialog>()},
			{RoomType.GEMSTONE_ROOM, () => Main.Instance.GuiManager.ShowDialog<GemstonesRoomInfoDialog>()},
		};

		/// <summary>
		/// Upgrade dialog for each room type. Types not listed, such as barracks and clan hall,
		/// fall back to BaseUpgradeRoomDialog.
		/// </summary>
		private static readonly Dictionary<RoomType, Func<BaseRoomDialog>> RoomUpgradeDialogs = new Dictionary<RoomType, Func<BaseRoomDialog>>
		{
			{RoomType.PRODUCTION, () => Main.Instance.GuiManager.ShowDialog<ProductionRoomUpgradeDialog>()},
			{RoomType.STORAGE, () => Main.Instance.GuiManager.ShowDialog<StorageUpgradeDialog>()},
			{RoomType.LIVING_ROOM, () => Main.Instance.GuiManager.ShowDialog<LivingRoomUpgradeDialog>()},
			{RoomType.HOSPITAL, () => Main.Instance.GuiManager.ShowDialog<HospitalRoomUpgradeDialog>()},
			{RoomType.TRAINING, () => Main.Instance.GuiManager.ShowDialog<TrainingRoomUpgradeDialog>()},
			{RoomType.THRONE, () => Main.Instance.GuiManager.ShowDialog<ThroneRoomUpgradeDialog>()},
			{RoomType.ARSENAL, () => Main.Instance.GuiManager.ShowDialog<ArsenalUpgradeDialog>()},
			{RoomType.WORKSHOP, () => Main.Instance.GuiManager.ShowDialog<WorkshopRoomUpgradeDialog>()},
			{RoomType.SPELL_FACTORY, () => Main.Instance.GuiManager.ShowDialog<SpellFactoryRoomUpgradeDialog>()},
			{RoomType.SPELL_UPGRADE_FACTORY, () => Main.Instance.GuiManager.ShowDialog<SpellUpgradeRoomUpgradeDialog>()},
		};

		/// <summary>
		/// Screens every location shows; they stay loaded between locations.
		/// </summary>
		private static readonly Type[] LocationScreens = { typeof(MainScreen) };

		/// <summary>
		/// Used by every create, preload and unload call of this factory.
		/// </summary>
		private readonly GuiFactoryPrefabLoader _prefabLoader = new GuiFactoryPrefabLoader();

		private static string GetPath(Type type)
		{
			// Only the simple name is used, so types with the same name in different namespaces
			// share one path. For example, MainScreen gives Prefabs/Gui/MainScreen.
			return PrefabsRoot + type.Name;
		}

		public T CreateGui<T>() where T : Component
		{
			return CreateGui<T>(typeof(T));
		}

		/// <summary>
		/// Instantiates the prefab of the given type (a T or a subclass of it) and returns its
		/// component of that type.
		/// </summary>
		public T CreateGui<T>(Type type) where T : Component
		{
			GameObject gui = CreateGuiByPath(GetPath(type));
			// Renamed to the type's name, which replaces the name Unity gives an instantiated
			// copy.
			gui.name = type.Name;
			// A prefab without the component gets one added. A type that is not a T still fails
			// the cast.
			Component component = gui.GetComponent(type) ?? gui.AddComponent(type);
			return (T)component;
		}

		public T CreateGuiInParent<T>(Transform parent) where T : Component
		{
			T gui = CreateGui<T>();
			// Passing false keeps the prefab's local layout under the new parent instead of its
			// world position.
			gui.transform.SetParent(parent, false);
			return gui;
		}

		/// <summary>
		/// A copy of the prefab at the path; an empty object with a RectTransform where no prefab is
		/// found.
		/// </summary>
		public GameObject CreateGuiByPath(string path)
		{
			GameObject prefab = _prefabLoader.GetPrefab(path);
			// A missing prefab is not an error: an empty object named after the path is made
			// instead, and CreateGui then renames it.
			GameObject gui = prefab != null ? Object.Instantiate(prefab) : new GameObject(path, typeof(RectTransform));
			// Ensures every GUI object has a RectTransform, even one made from a prefab saved
			// without it.
			if (gui.GetComponent<RectTransform>() == null)
				gui.AddComponent<RectTransform>();
			return gui;
		}

		public AnchoredUiObjectWithComponent<T> CreateAnchoredUiObject<T>() where T : MonoBehaviour
		{
			return new AnchoredUiObjectWithComponent<T>(CreateGuiInParent<T>(UIUtils.LocationUICanvas.transform));
		}

		public void UnloadUnusedResources()
		{
			_prefabLoader.UnloadUnusedResources();
		}

		public void PreloadGuiForLocation(LocationResponse response)
		{
			var paths = new List<string>();
			// Only the screens in LocationScreens are preloaded; the response is not read.
			foreach (Type screen in LocationScreens)
				paths.Add(GetPath(screen));
			_prefabLoader.PreloadGuiForLocation(paths);
		}

		public static SimpleDialog ShowMessage(string title, string text, string buttonText, Action action = null, bool hasCloseButton = true)
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
			dialog.InitOkDialog(title, text, buttonText);
			dialog.EnableCloseButton(hasCloseButton);
			dialog.OnOk = action;
			return dialog;
		}

		public static SimpleDialog ShowQuestion(string title, string text, string yesText, string noText, Action onYes)
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
			dialog.InitYesNoDialog(title, text, yesText, noText);
			// onYes runs only on a yes answer and only when it was given; a no answer calls
			// nothing.
			dialog.OnYesNo = yes =>
			{
				if (yes && onYes != null)
					onYes();
			};
			return dialog;
		}

		/// <summary>
		/// A message without a close button, from localization keys.
		/// </summary>
		public static SimpleDialog ShowResourceLoadError(string titleLid, string textLid, string buttonLid, Action action)
		{
			// The keys are resolved through Localization before the dialog is shown, and the close
			// button is turned off.
			return ShowMessage(Localization.Get(titleLid), Localization.Get(textLid), Localization.Get(buttonLid), action, false);
		}

		public static UpdateGameDialog ShowWrongClientVersion()
		{
			return Main.Instance.GuiManager.ShowDialog<UpdateGameDialog>();
		}

		public static BaseRoomDialog ShowRoomInfoDialog(RoomBase room)
		{
			return ShowRoomDialog(room, RoomInfoDialogs, null);
		}

		public static BaseRoomDialog ShowRoomUpgradeDialog(RoomBase room)
		{
			return ShowRoomDialog(room, RoomUpgradeDialogs, () => Main.Instance.GuiManager.ShowDialog<BaseUpgradeRoomDialog>());
		}

		public static CraftDialog ShowCraftDialog(RoomBase room)
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<CraftDialog>();
			dialog.Init(room);
			return dialog;
		}

		/// <summary>
		/// Opens the craft dialog on the given element (to go back to it after buying what it
		/// lacked).
		/// </summary>
		public static CraftDialog ShowCraftDialog(RoomBase room, Sh.Settings.CraftRules.Types.CraftElement craftElement)
		{
			var dialog = ShowCraftDialog(room);
			// Refresh runs after Init, so the element is shown in a dialog that is already set up.
			dialog.Refresh(craftElement);
			return dialog;
		}

		private static BaseRoomDialog ShowRoomDialog(RoomBase room, Dictionary<RoomType, Func<BaseRoomDialog>> dialogs, Func<BaseRoomDialog> defaultShow)
		{
			Func<BaseRoomDialog> show;
			// Falls back to defaultShow when the room type has no entry; for info dialogs the
			// fallback is null.
			if (!dialogs.TryGetValue(room.Room.Type, out show))
				show = defaultShow;
			if (show == null)
			{
				// Both a missing entry and a missing fallback end here: an error is logged and
				// null is returned, so callers must check for null.
				Sh.Utils.Log.Logger.Error("GuiFactory: no dialog for room " + room.Room.Type);
				return null;
			}

			var dialog = show();
			// Init with the room is the one setup step that all room dialogs share.
			dialog.Init(room);
			return dialog;
		}
	}
}
