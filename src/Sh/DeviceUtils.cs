/*
 * Answers device and platform questions for the game and caches several answers in static fields,
 * querying Unity's SystemInfo, Screen and Application or a Java Device class through
 * AndroidJavaClass. Graphics quality goes through LazyInitGraphicsQuality, which the
 * GraphicsQuality property and GetGraphicsQualityAsString call before reading _graphicsQuality. It
 * prefers the value stored in SharedData.Common and otherwise falls back to a default computed
 * from screen and memory. It relies on SetGraphicsQuality to turn High into Mid on hardware that
 * IsHighResEnabled rejects. SetGraphicsQualityAndReload builds on that setter by clearing caches
 * and reloading the scene.
 */
using System;
using Sh.Platform;
using Sh.ServerInteraction;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh
{
    /// <summary>
    /// Contains methods for platform dependent checks and actions.
    /// <remarks>All values are lazy initialized, so first call may lead to performance issues.</remarks>
    /// </summary>
    public static class DeviceUtils
    {
        #region Fields and constants (ordered by access level)
        public static SafeAreaFields SafeArea = new SafeAreaFields();
        /// <summary>
        /// Android bundle for market link
        /// </summary>
        public static string AndroidBundle = "com.my.hc.rpg.kingdom.simulator";
        /// <summary>
        /// Key under which SetGraphicsQuality saves the quality name in SharedData.Common and
        /// LazyInitGraphicsQuality reads it back.
        /// </summary>
        const string GraphicsQualityKey = "graphicQuality";

        /// <summary>
        /// Null until LazyInitGraphicsQuality or SetGraphicsQuality first assigns it, so readers
        /// must go through the lazy initializer.
        /// </summary>
        static GraphicsQuality _graphicsQuality;
        /// <summary>
        /// Cached after the first GetCountry call; holds the upper-cased result.
        /// </summary>
        static string _country;
        /// <summary>
        /// Cached after the first GetSystemLanguage call; holds the lower-cased result.
        /// </summary>
        static string _systemLanguage;
        #endregion

        #region Properties and indexers (ordered by access level)
        /// <summary>
        /// Caches its answer in _supportsGyroscope. It is false when Unity reports no gyroscope,
        /// and otherwise true only when the Java Device class says the device is not an emulator.
        /// </summary>
        public static bool SupportsGyroscope
        {
            get
            {
                if (_supportsGyroscope.HasValue)
                {
                    return _supportsGyroscope.Value;
                }

                if (!SystemInfo.supportsGyroscope)
                {
                    _supportsGyroscope = false;
                    return false;
                }
                
                var device = new AndroidJavaClass("com.my.hustlecastle.Device");
                _supportsGyroscope = !device.CallStatic<bool>("isEmulator");

                return _supportsGyroscope.Value;
            }
        }
        private static bool? _supportsGyroscope;
        #endregion

        #region Methods and operators (ordered by access level)
        /// <summary>
        /// Allows only one traceroute at a time: it logs an error and returns while
        /// PlatformDelegate.tracerouteCallback is still set, and it also refuses a null callback
        /// before storing anything.
        /// </summary>
        public static void Traceroute(string url, Action<string> callback)
        {
            if (PlatformDelegate.tracerouteCallback != null)
            {
                Logger.Error("Traceroute callback already set.");
                return;
            }

            if (callback == null)
            {
                Logger.Error("Tracert callback in null, no need to run tracert.");
                return;
            }

            // Stored before the Java trace call starts, so the callback is in place once the trace
            // is running.
            PlatformDelegate.tracerouteCallback = callback;

            AndroidJavaClass traceroute = new AndroidJavaClass("com.my.hustlecastle.Traceroute");
            traceroute.CallStatic("trace", url);
        }

        /// <summary>
        /// Runs at most once in practice, because it returns as soon as _graphicsQuality is set.
        /// The order is: stored value, then computed default, then a final High-to-Mid check. Each
        /// SetGraphicsQuality call also writes the chosen name back to storage.
        /// </summary>
        private static void LazyInitGraphicsQuality()
        {
            if (_graphicsQuality != null)
            {
                return;
            }

            if (SharedData.Common.Contains(GraphicsQualityKey))
            {
                // A stored string that FromString cannot turn into a quality yields null, which
                // leaves _graphicsQuality unset and lets the default calculation below run.
                var storedQuality = GraphicsQuality.FromString(SharedData.Common.LoadString(GraphicsQualityKey, string.Empty));
                if (storedQuality != null)
                {
                    SetGraphicsQuality(storedQuality);
                }
                Logger.Log($"Graphics quality loaded: {(_graphicsQuality != null ? _graphicsQuality.Name: "NONE")}");
            }

            if (_graphicsQuality == null)
            {
                SetGraphicsQuality(CalculateDefaultGraphicsQuality());
                Logger.Log($"Graphics quality calculated: {_graphicsQuality.Name}");
            }

            if (_graphicsQuality == GraphicsQuality.High && !IsHighResEnabled())
            {
                Logger.Warning("Graphics quality: high is not supported, changed to mid");
                SetGraphicsQuality(GraphicsQuality.Mid);
            }
        }


        public static string GetGraphicsQualityAsString()
        {
            LazyInitGraphicsQuality();
            return _graphicsQuality.Name;
        }

        public static bool SupportsApplicationIconChange()
        {
            return false;
        }

        public static void SetApplicationIcon(string iconName)
        {
        }
        
        public static string GetAndroidPushNotificationToken()
        {     
            var device = new AndroidJavaClass("com.my.hustlecastle.Device");
            return device.CallStatic<string>("getPushNotificationToken");
        }

        /// <summary>
        /// Returns icon without extension.
        /// </summary>
        public static string GetApplicationIcon()
        {
            return null;
        }

        /// <summary>
        /// Windows editor and player always pass. Elsewhere all three checks must hold; for
        /// example, a 720x1280 screen fails because its short side of 720 is below 750.
        /// </summary>
        public static bool IsHighResEnabled()
        {
            if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
            {
                return true;
            }

            return IsHighResSupportedByResolution() && IsHighResSupportedByMemory()
                                                    && SystemInfo.maxTextureSize >= 4096
                ;
        }

        public static bool IsHighResSupportedByResolution()
        {
            int screenSide = Math.Min(Screen.height, Screen.width);
            return screenSide >= 750;
        }

        public static bool IsHighResSupportedByMemory()
        {
            int videoMemorySizeMB = SystemInfo.graphicsMemorySize;
            int systemMemorySize = SystemInfo.systemMemorySize;
            return videoMemorySizeMB >= 256
                   && systemMemorySize >= 900;
        }

        /// <summary>
        /// Returns Mid when the short screen side is at most 1080, video memory is under 512 MB or
        /// system memory is under 800 MB. Example: 1440 side, 512 MB video and 850 MB RAM gives
        /// High here, but SetGraphicsQuality then lowers it to Mid because
        /// IsHighResSupportedByMemory needs 900 MB.
        /// </summary>
        private static GraphicsQuality CalculateDefaultGraphicsQuality()
        {
            int screenSide = Math.Min(Screen.height, Screen.width);
            int videoMemorySizeMB = SystemInfo.graphicsMemorySize;
            int systemMemorySize = SystemInfo.systemMemorySize;
            Logger.LogFormat("Calculating default graphics quality: height is {0} width is {1} video memory is {2} system memory is {3}...", Screen.height, Screen.width, videoMemorySizeMB, systemMemorySize);
            if (screenSide <= 1080 || videoMemorySizeMB < 512 || systemMemorySize < 800)
            {
                return GraphicsQuality.Mid;
            }
            return GraphicsQuality.High;
        }

        public static GraphicsQuality GraphicsQuality
        {
            get
            {
                LazyInitGraphicsQuality();
                return _graphicsQuality;
            }
        }

        /// <summary>
        /// Every path through here saves the name and applies it. Unity's quality level is picked
        /// by a case-insensitive name match; if no level name matches, Unity keeps its current
        /// level.
        /// </summary>
        private static void SetGraphicsQuality(GraphicsQuality value)
        {
            if (value == GraphicsQuality.High && !IsHighResEnabled())
            {
                Logger.Error("SetGraphicsQuality high res is not supported");
                value = GraphicsQuality.Mid;
            }

            _graphicsQuality = value;
            SharedData.Common.SaveString(GraphicsQualityKey, _graphicsQuality.Name);
            var levels = QualitySettings.names;
            for (int i = 0; i < levels.Length; i++)
            {
                if (levels[i].ToLower().Equals(_graphicsQuality.QualitySettingsLevel.ToLower()))
                {
                    QualitySettings.SetQualityLevel(i);
                }
            }
        }

        /// <summary>
        /// The quality is set and saved first, then the room graphics, materials and animation
        /// caches are cleared, so the reload tagged QualityChanged rebuilds assets at the new
        /// level.
        /// </summary>
        public static void SetGraphicsQualityAndReload(GraphicsQuality value)
        {
            SetGraphicsQuality(value);
            RoomGraphicsHolder.Instance.CleanCache();
            Main.Instance.MaterialsManager.DisposeAll();
            Sh.Animations.AnimationUtils.ClearCacheTotal();
            Sh.Main.Instance.SceneController.Reload(ReloadReason.QualityChanged);
        }

        public static bool IsNetworkAvailable()
        {
            return !(Application.internetReachability == NetworkReachability.NotReachable);
        }

        /// <summary>
        /// Falls back to "EN" when the Java call returns null or empty.
        /// </summary>
        public static string GetCountry()
        {
            if (_country != null)
            {
                return _country;
            }
            
            AndroidJavaClass device = new AndroidJavaClass("com.my.hustlecastle.Device");
            _country = device.CallStatic<string>("getCountry");

            if (string.IsNullOrEmpty(_country))
            {
                _country = "EN";
            }

            _country = _country.ToUpper();
            return _country;
        }

        /// <summary>
        /// Falls back to "en" when the Java call returns null or empty.
        /// </summary>
        public static string GetSystemLanguage()
        {
            if (_systemLanguage != null)
            {
                return _systemLanguage;
            }

            AndroidJavaClass device = new AndroidJavaClass("com.my.hustlecastle.Device");
            _systemLanguage = device.CallStatic<string>("getLanguage");

            if (string.IsNullOrEmpty(_systemLanguage))
            {
                _systemLanguage = "en";
            }

            _systemLanguage = _systemLanguage.ToLower();
            return _systemLanguage;
        }

        /// <summary>
        /// Free space for the game's files, in MB. Android asks the activity; elsewhere the drive
        /// holding the persistent data path answers.
        /// </summary>
        public static double GetFreeSpace()
        {
            // Off Android the free space of the drive holding the persistent data path is used,
            // divided by 1048576 bytes per MB. Any exception yields double.MaxValue, so the caller
            // sees effectively unlimited space.
            if (Application.platform != RuntimePlatform.Android)
            {
                try
                {
                    string root = System.IO.Path.GetPathRoot(System.IO.Path.GetFullPath(Application.persistentDataPath));
                    return new System.IO.DriveInfo(root).AvailableFreeSpace / 1048576.0;
                }
                catch (Exception)
                {
                    return double.MaxValue;
                }
            }
            // On Android the Java Device class is asked, given the persistent data path.
            var clazz = new AndroidJavaClass("com.my.hustlecastle.Device");
            return clazz.CallStatic<double>("getFreeSpace", Application.persistentDataPath);
        }

        public static double GetApplicationMemory()
        {
            var clazz = new AndroidJavaClass("com.my.hustlecastle.Device");
            return clazz.CallStatic<double>("getApplicationMemory");
        }
        /// <summary>
        /// Returns "ios" only on the iPhone player; every other platform, including the editor,
        /// reports "android".
        /// </summary>
        public static string Platform()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return "android";
            }
            
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return "ios";
            }

            return "android";
        }

        /// <summary>
        /// Builds a market URI from AndroidBundle and hands it to Application.OpenURL.
        /// </summary>
        public static void OpenStoreOnApplication()
        {
            var uri = $"market://details?id={AndroidBundle}";
            Application.OpenURL(uri);
        }

        /// <summary>
        /// Always reports Android, whatever the runtime platform.
        /// </summary>
        public static PlatformType GetPlatform()
            => PlatformType.ANDROID_PLATFORM;
        #endregion
    }
}
