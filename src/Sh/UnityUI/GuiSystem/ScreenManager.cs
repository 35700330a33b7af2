/*
 * Keeps one active screen plus a cache of screens that ask to be cached, and switches between
 * them. ShowScreen destroys or hides the current screen, then CreateScreen either reuses a cached
 * instance of the requested type or builds a new one through the GUI factory and gives it a
 * DialogParentPoolControllerComponent fed by the pool from Init. Every removal goes through
 * RemoveScreenWithEvent, which clears the screen from both the cache and the active slot before
 * destroying its GameObject. Init should run before the first new screen is built, since that pool
 * is passed to each one.
 */
using Sh.UI;
using Sh.UnityUI.Screens;
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sh.UnityUI.GuiSystem
{
	public class ScreenManager : IMutableScreenManager
	{
		public event Action ActiveScreenChanged;

		private BaseScreen _activeScreen;
		private readonly List<BaseScreen> _screensCache = new List<BaseScreen>();
		private GuiHoldersPool _guiHoldersPool;

		public void CloseAndUnloadAll()
		{
			//unload cache
			foreach (var screen in _screensCache.ToArray())
			{
				// The loop runs over a copy because this call removes entries from _screensCache.
				// Passing false means no ActiveScreenChanged is raised during teardown.
				RemoveScreenWithEvent(screen, false);
			}

			_screensCache.Clear();

			//unload active if not cached
			if (_activeScreen != null)
				RemoveScreenWithEvent(_activeScreen, false);
		}

		public T ShowScreen<T>() where T : BaseScreen
		{
			GuiLogger.Instance.ShowScreen(typeof(T));

			//remove active if not cached, hide it if cached
			if (_activeScreen != null)
			{
				// A cached screen is only hidden, so a later ShowScreen of its type reactivates
				// the same instance; an uncached one is destroyed.
				if (!_screensCache.Contains(_activeScreen))
				{
					RemoveScreenWithEvent(_activeScreen, false);
				}
				else
				{
					_activeScreen.gameObject.SetActive(false);
				}

				_activeScreen = null;
			}

			var screen = CreateScreen<T>();
			screen.gameObject.SetActive(true);

			//cache if need
			if (screen.ShouldBeCached() && !_screensCache.Contains(screen))
				_screensCache.Add(screen);

			// The screen's parent is moved to the first sibling, which makes it draw beneath the
			// other children of its parent.
			screen.transform.parent.SetAsFirstSibling();

			_activeScreen = screen;
			if (ActiveScreenChanged != null)
				ActiveScreenChanged();
			return screen;
		}


		public T GetScreen<T>() where T : BaseScreen
		{
			// The active screen wins if it matches T; otherwise the first cached screen of type T
			// is returned.
			var screen = _activeScreen as T ?? _screensCache.Find(scr => scr is T) as T;
			if (screen == null)
				throw new Exception("Can't find screen '" + typeof(T) + "'");
			return screen;
		}

		public bool HasScreen<T>() where T : BaseScreen
		{
			return _activeScreen is T || _screensCache.Any(screen => screen is T);
		}

		public bool IsCurrentScreen<T>() where T : BaseScreen
		{
			return _activeScreen is T;
		}

		public void RemoveScreen(BaseScreen screen)
		{
			RemoveScreenWithEvent(screen, true);
		}

		private void RemoveScreenWithEvent(BaseScreen screen, bool dispatchEvent)
		{
			GuiLogger.Instance.RemoveScreen(screen);
			if (_screensCache.Contains(screen))
				_screensCache.Remove(screen);
			if (_activeScreen == screen)
				_activeScreen = null;
			GameObject.Destroy(screen.gameObject);
			// Only RemoveScreen passes true; the internal calls from ShowScreen and
			// CloseAndUnloadAll stay silent.
			if (dispatchEvent && ActiveScreenChanged != null)
				ActiveScreenChanged();
		}

		public void HandleBack()
		{
			if (_activeScreen != null)
				_activeScreen.HandleBack();
		}

		private TScreenType GetFromCache<TScreenType>()
			where TScreenType : BaseScreen
		{
			return
				_screensCache.FirstOrDefault(screen => screen is TScreenType) as TScreenType;
		}


		private T CreateScreen<T>() where T : BaseScreen
		{
			var screen = GetFromCache<T>();
			if (screen != null)
				return screen;
			screen = Main.Instance.GuiFactory.CreateGui<T>();
			screen.gameObject.AddComponent<DialogParentPoolControllerComponent>()
				.Init(_guiHoldersPool, screen.transform, screen.ShouldHaveHorizontalScreenSafeFields(),
					screen.ShouldHaveVerticalScreenSafeFields());
			screen.BaseInit(this);
			return screen;
		}

		public void SetActiveScreenVisibility(bool visible)
		{
			if (_activeScreen != null)
				_activeScreen.gameObject.SetActive(visible);
		}

		public void Init(GuiHoldersPool guiHoldersPool)
		{
			_guiHoldersPool = guiHoldersPool;
		}
	}
}
