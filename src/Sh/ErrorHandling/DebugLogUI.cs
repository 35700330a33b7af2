/*
 * Shows a debug overlay with a caption of environment and build details and a scrolling text log
 * fed by the error, warning and info methods. Every log call funnels into AddToLog, which appends
 * a line and trims the text to a fixed size. An error also attaches a temporary component that
 * pulses the toggle object for ten seconds. The two button handlers open dialogs through the
 * shared GUI manager.
 */
using System;
using Sh.UI;
using Sh.UnityUI.Dialogs;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.ErrorHandling
{
    public class DebugLogUI : MonoBehaviour
    {
        [SerializeField]
        private Text _caption;

        [SerializeField]
        private Text _log;

        [SerializeField]
        private GameObject _toggle;

        [SerializeField]
        private ScrollRect _logScroll;

        public void RefreshDebugText()
        {
            // Rebuilds the caption from server and resource settings, resource version, platform,
            // graphics quality, network endpoint, build and device identifiers on every call, then
            // scrolls the log to its bottom, since a normalized position of 0 is the bottom edge.
            _caption.text = GameSettings.GameUrls.ServerUrl
                                + ", " + GameSettings.GameUrls.ResourcesUrl
                                + ", Resources: " + Main.Instance.ResourcesVersions.GetLastVersion()
                                + ", " + DeviceUtils.Platform()
                                + ", " + DeviceUtils.GetGraphicsQualityAsString()
                                + ", " + Network.player.ipAddress
                                + ":" + Network.player.port
                                + ", Build: " + BuildVersion.Version
                                + "(j:" + BuildVersion.JenkinsBuildNumber + ")"
                                + ", DeviceId: " + MRGSWrapper.GetDeviceId();
            _logScroll.verticalNormalizedPosition = 0;
        }

        public void LogError(string text, string stack)
        {
            AddToLog("+-------ERROR-------+");
            AddToLog(text);
            AddToLog("Stack: " + stack);
            AddToLog("+-------------------+");
            // Only one pulse component exists at a time; an error during a running pulse does not
            // restart its ten-second timer.
            if (_toggle.GetComponent<LogToggleWarning>() == null)
            {
                _toggle.AddComponent<LogToggleWarning>();
            }
        }

        private class LogToggleWarning : MonoBehaviour
        {
            public void Awake()
            {
                StartCoroutine(RemoveOnTime());
            }

            private System.Collections.IEnumerator RemoveOnTime()
            {
                // The scale is put back to 1 before the component removes itself, so the toggle is
                // not left mid-pulse.
                yield return new WaitForSeconds(10f);
                transform.localScale = Vector3.one;
                Destroy(this);
            }

            public void Update()
            {
                // Sine is in -1..1, so (sin + 1) * 0.5 is in 0..1 and the scale swings between 1
                // and 2, one cycle about every 0.52 seconds (2π / 12).
                var scale = (float)(1 + ((Math.Sin(Time.time * 12) + 1) * 0.5));
                transform.localScale = new Vector3(scale, scale, scale);
            }
        }

        public void LogWarning(string text)
        {
            AddToLog("+------WARNING------+");
            AddToLog(text);
            AddToLog("+-------------------+");
        }

        public void LogInfo(string text)
        {
            AddToLog(text);
        }

        private void AddToLog(string text)
        {
            var str = _log.text + text + '\n';

            const int MaxTextLength = 10000;
            // Keeps only the newest 10000 characters: a 9995-character log plus a 10-character
            // line and its newline makes 10006, so the first 6 characters are dropped, possibly in
            // the middle of a line.
            if (str.Length > MaxTextLength)
            {
                str = str.Substring(str.Length - MaxTextLength, MaxTextLength);
            }

            _log.text = str;
        }

        public void ShowSwitchServerWindow()
        {
            Main.Instance.GuiManager.ShowDialog<SelectServerDialog>();
        }

        public void OnDebugSettingsClicked()
        {
            Main.Instance.GuiManager.ShowDialog<DebugSettingsDialog>();
        }
    }
}
