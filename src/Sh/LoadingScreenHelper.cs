/*
 * Keeps at most one loading screen open and mirrors the last set progress onto it. Progress is
 * cached, so SetProgress works with or without a screen, but Display resets it to 0 when it
 * creates a new screen. Hide destroys the screen, so the next Display creates a fresh one.
 */
using System;
using Sh.UnityUI.Screens;
using UnityEngine;

namespace Sh
{
    public class LoadingScreenHelper
    {
        private float _lastProgress;
        private LoadingScreen _loadingScreen;

        public void Display()
        {
            // A screen that is already shown is kept, along with its progress.
            if (_loadingScreen != null)
            {
                return;
            }

            _loadingScreen = Main.Instance.GuiManager.ShowLoadingScreen();
            _lastProgress = 0;
            UpdateView();
        }

        public void Hide()
        {
            if (_loadingScreen != null)
            {
                _loadingScreen.DestroySelf();
                _loadingScreen = null;
            }
        }

        public void SetProgress(float progress)
        {
            _lastProgress = progress;
            UpdateView();
        }

        private void UpdateView()
        {
            if (_loadingScreen != null)
            {
                _loadingScreen.SetProgress(_lastProgress);
            }
        }

        public float GetLastProgress()
        {
            return _lastProgress;
        }

        public void ClearProgress()
        {
            if (_loadingScreen != null)
            {
                _loadingScreen.ClearProgress();
            }
        }

        public void SmoothlyDisplay(Action action)
        {
            bool exists = _loadingScreen != null;
            Display();
            // A new screen starts fully transparent so the fade-in begins from zero alpha; an
            // existing screen fades from its current alpha.
            if (!exists)
            {
                _loadingScreen.SetAlpha(0);
            }
            _loadingScreen.FadeIn(action);
        }

        public string GetDebugString()
        {
            if (_loadingScreen == null)
            {
                return "loading screen is null";
            }
            return "loading screen is shown, activeInHierarchy = " + _loadingScreen.gameObject.activeInHierarchy + ", alpha = " + _loadingScreen.GetAlpha();
        }
    }
}
