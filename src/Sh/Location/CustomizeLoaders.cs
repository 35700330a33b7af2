/*
 * Loaders that swap the castle's customizable parts by item id: background and bridge prefabs with
 * lightmaps, roof and wall textures on a material, and the flag's mesh, textures and colors. Each
 * Load drops pending work for the previous id and serves a per-loader cache when the id was loaded
 * before. Otherwise it starts an asynchronous bundle load, then sets Loaded and invokes the
 * caller's callback. Subclass hooks run before that callback and report completion to the
 * customize view controller. The background loader also creates click interactions once a game
 * location exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UnityEngine;
using Sh.Loading.Tasks;
using Sh.Location.InteractiveObjects;
using Sh.ResourceLoading;
using Sh.ResourceLoading.Requests;
using Sh.Settings;
using Sh.UI;
using Sh.Utils.Log;
using Resources = UnityEngine.Resources;

namespace Sh.Location
{
    /// <summary>
    /// Loads every asset of one bundle and hands them to ProcessLoadedAssets. The callback given to
    /// Load fires from the bundle-extracted callback after that processing, not when the coroutine
    /// ends.
    /// </summary>
    public abstract class BaseBundleGraphicsLoader : MonoBehaviour
    {
        private Action _onGraphicsLoaded;

        /// <summary>
        /// Kept while a load is in flight so OnDestroy or a repeated load can cancel it.
        /// </summary>
        private IResourcesRequest<FakeRequestResult> _loadGraphicsRequest;

        protected abstract string GetAssetBundleName();
        protected abstract void ProcessLoadedAssets(UnityEngine.Object[] allAssets);

        protected void Load(Action onLoaded, Action<float> onProgress)
        {
            _onGraphicsLoaded = onLoaded;
            StartCoroutine(StartLoadGraphics(onProgress));
        }

        protected virtual void OnDestroy()
        {
            if (_loadGraphicsRequest != null)
            {
                _loadGraphicsRequest.Cancel();
                _loadGraphicsRequest = null;
            }
        }

        private IEnumerator StartLoadGraphics(Action<float> onProgress)
        {
            if (_loadGraphicsRequest != null)
            {
                _loadGraphicsRequest.Cancel();
            }

            string assetName = GetAssetBundleName();

            _loadGraphicsRequest = Main.Instance.ResourcesManager.AssetBundles.GetAssetsFromBundleAsync<UnityEngine.Object>(assetName, OnAssetBundleExtracted);

            while (!_loadGraphicsRequest.IsFinished())
            {
                if (onProgress != null)
                {
                    onProgress(_loadGraphicsRequest.GetProgress());
                }
                yield return null;
            }

            // Running out of free space is excluded from the critical error. In that case, as on
            // success, the request reference is simply dropped.
            if (!_loadGraphicsRequest.Succeeded() && _loadGraphicsRequest.GetResultState() != ResourcesRequestResult.FailedNoFreeSpace)
            {
                ErrorHandler.CriticalError(ErrorType.FailedToLoadBattleGraphic, "battle graphics " + assetName + " is not loaded");
                yield break;
            }

            _loadGraphicsRequest = null; // cached in asset manager
        }

        private void OnAssetBundleExtracted(UnityEngine.Object[] allAssets)
        {
            ProcessLoadedAssets(allAssets);
            if (_onGraphicsLoaded != null)
            {
                _onGraphicsLoaded();
            }
        }
    }

    /// <summary>
    /// Keeps one instantiated object per item id under this transform. Switching ids deactivates
    /// the current object and activates the cached or newly loaded one, so earlier items stay in
    /// memory, hidden.
    /// </summary>
    public abstract class BaseCustomizeLightmappedPrefabLoader : MonoBehaviour, ICustomizedItemLoader
    {
        protected int _itemId;
        protected string _prefabName;
        protected GameObject _loadedObject;

        private LoadPrefabWithLightmapTask _loadingTask;
        private Action _onLoaded;

        protected abstract string GetPrefabName();
        protected abstract string GetBundleName();

        /// <summary>
        /// Lightmap index offset reported by the task for each item id, passed back to later tasks
        /// for the same id.
        /// </summary>
        private readonly Dictionary<int, int> _lightmapOffsets = new Dictionary<int, int>();
        private readonly Dictionary<int, GameObject> _loadedObjects = new Dictionary<int, GameObject>();

        public bool Loaded { get; private set; }

        public void Load(int itemId, Action onLoaded)
        {
            _itemId = itemId;
            _onLoaded = onLoaded;
            // Subclass GetPrefabName reads _itemId, and GetBundleName reads _prefabName. These
            // assignments must therefore come before the cache check and the bundle load.
            _prefabName = GetPrefabName();
            Loaded = false;

            // Aborting first means OnLoadingTaskFinished only ever runs for the current _itemId.
            AbortLoadingTask();

            if (TryLoadFromCache())
                return;

            LoadFromBundle();
        }

        protected virtual void OnDestroy()
        {
            AbortLoadingTask();
        }
        
        private void AbortLoadingTask()
        {
            if (_loadingTask != null)
            {
                _loadingTask.Abort();
                _loadingTask = null;
            }
        }

        private bool TryLoadFromCache()
        {
            if (_loadedObjects.ContainsKey(_itemId))
            {
                UpdateLoadedObject(_loadedObjects[_itemId]);
                Loaded = true;
                if (_onLoaded != null) _onLoaded();
                return true;
            }
            
            return false;
        }

        private void LoadFromBundle()
        {
            string bundleName = GetBundleName();

            // Passes -1 when no offset has been recorded for this id. Both progress callbacks are
            // empty.
            _loadingTask = new LoadPrefabWithLightmapTask(bundleName, progress => { },
                _lightmapOffsets.ContainsKey(_itemId) ? _lightmapOffsets[_itemId] : -1);
            
            _loadingTask.Start(OnLoadingTaskFinished, progress => { });
        }

        private void OnLoadingTaskFinished()
        {
            // Stores the offset, and via UpdateLoadedObject the object, under the id set by Load,
            // so a later Load of the same id hits TryLoadFromCache.
            _lightmapOffsets[_itemId] = _loadingTask.LightmapIdxOffset;
            GameObject go = _loadingTask.LoadedObject;
            go.transform.parent = transform;
            go.transform.position = Vector3.zero;
            go.name = _prefabName;
            _loadingTask = null;
            
            UpdateLoadedObject(go);

            Loaded = true;
            if (_onLoaded != null) _onLoaded();
        }

        private void UpdateLoadedObject(GameObject go)
        {
            // Hiding the previous object first keeps at most one item visible. When the cached
            // object for the current id is passed again, it ends up active.
            if (_loadedObject != null) _loadedObject.SetActive(false);
            _loadedObject = go;
            _loadedObject.SetActive(true);
            _loadedObjects[_itemId] = _loadedObject;
            
            OnObjectLoaded();
        }

        /// <summary>
        /// Hook run after the object is active and cached, but before Loaded is set and the
        /// callback fires.
        /// </summary>
        protected virtual void OnObjectLoaded()
        {
            
        }
    }

    /// <summary>
    /// Puts one texture from a bundle onto the material given by Init, as its main texture, and
    /// caches the texture per item id. Init must run before Load because SetTexture writes to
    /// _material.
    /// </summary>
    public abstract class BaseCustomizeMaterialTextureLoader : MonoBehaviour, ICustomizedItemLoader
    {
        private readonly Dictionary<int, Texture> _loadedTexturesCache = new Dictionary<int, Texture>();

        private Action _onLoaded;
        private Coroutine _coroutine;
        private IResourcesRequest<FakeRequestResult> _loadGraphicsRequest;

        protected int _itemId;
        protected Material _material;

        protected abstract string GetBundleName();
        
        public bool Loaded { get; private set; }

        /// <summary>
        /// Builds the bundle path under the castle customization Textures folder from
        /// MaterialsManager's bundle name for the texture.
        /// </summary>
        public static string GetFullBundleName(string textureName)
        {
            return string.Format("assets/customizations/CastleCustomizations/Textures/{0}", ResourceLoading.MaterialsManager.GetBundleName(textureName));
        }

        public void Init(Material sharedMaterial)
        {
            _material = sharedMaterial;
        }

        public void Load(int itemId, Action onLoaded)
        {
            _itemId = itemId;
            _onLoaded = onLoaded;
            Loaded = false;

            // Cancels the previous id's request and stops its polling coroutine before this id's
            // cache check or load.
            AbortAsyncWork();

            if (TryLoadFromCache())
                return;

            LoadFromBundle(GetBundleName());
        }

        private bool TryLoadFromCache()
        {
            if (_loadedTexturesCache.ContainsKey(_itemId))
            {
                // A cache hit applies the texture synchronously, so the callback runs before Load
                // returns.
                SetTexture(_loadedTexturesCache[_itemId]);
                if (_onLoaded != null) _onLoaded();
                return true;
            }
            
            return false;
        }

        private void LoadFromBundle(string bundleName)
        {
            _coroutine = StartCoroutine(LoadTextureRoutined(bundleName));
        }

        private IEnumerator LoadTextureRoutined(string bundleName)
        {
            if (_loadGraphicsRequest != null)
            {
                _loadGraphicsRequest.Cancel();
            }

            _loadGraphicsRequest = Main.Instance.ResourcesManager.AssetBundles.GetAssetsFromBundleAsync<UnityEngine.Object>(bundleName, OnAssetBundleExtracted);

            while (!_loadGraphicsRequest.IsFinished())
            {
                yield return null;
            }

            if (!_loadGraphicsRequest.Succeeded() && _loadGraphicsRequest.GetResultState() != ResourcesRequestResult.FailedNoFreeSpace)
            {
                ErrorHandler.CriticalError(ErrorType.FailedToLoadBattleGraphic, "customized texture bundle " + bundleName + " is not loaded");
                yield break;
            }

            _loadGraphicsRequest = null; // cached in asset manager
        }

        private void OnAssetBundleExtracted(UnityEngine.Object[] allAssets)
        {
            // Only the first asset in the bundle is used. The cast throws if that asset is not a
            // Texture.
            SetTexture((Texture) allAssets[0]);
            if (_onLoaded != null) _onLoaded();
        }

        /// <summary>
        /// Shared by the cache and bundle paths. It records the texture under the current id,
        /// assigns it, sets Loaded, then calls the hook, so OnTextureLoaded always sees Loaded
        /// true.
        /// </summary>
        private void SetTexture(Texture tex)
        {
            _loadedTexturesCache[_itemId] = tex;
            _material.mainTexture = tex;
            Loaded = true;
            
            OnTextureLoaded();
        }

        private void AbortAsyncWork()
        {
            if (_loadGraphicsRequest != null)
            {
                _loadGraphicsRequest.Cancel();
                _loadGraphicsRequest = null;
            }
            
            // Stopping the coroutine alone would leave the request it started running, so both are
            // cleared.
            if (_coroutine != null)
            {
                StopCoroutine(_coroutine);
                _coroutine = null;
            }
        }

        protected virtual void OnDestroy()
        {
            AbortAsyncWork();
        }

        protected virtual void OnTextureLoaded()
        {
        }
    }

    /// <summary>
    /// Loads the background prefab, then positions its back layer, applies ambient and sound
    /// settings, adds click interactions and notifies the view controller. Init must run before a
    /// load completes, because OnObjectLoaded uses both injected references.
    /// </summary>
    public class CustomizeBackgroundLoader : BaseCustomizeLightmappedPrefabLoader
    {
        /// <summary>
        /// Added to the back wall's local position in UpdateBackgroundPostition.
        /// </summary>
        private static readonly Vector3 _backOffset = new Vector3(20, 0, 0);
        
        private LocationView _locationView;
        private ICustomizeViewController _customizeViewController;

        private ChineseFireworks _chineseFireworks;
        private SummerFountain _summerFountain;
        
        private void Awake()
        {
            // Lets interactions be created later when the background finished loading before
            // Game.Instance existed. The handler is removed in OnDestroy.
            AfterLocationLoadedCommands.Instance.AfterAnyLocationLoaded += OnLocationLoaded;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            AfterLocationLoadedCommands.Instance.AfterAnyLocationLoaded -= OnLocationLoaded;
        }

        public void Init(LocationView locationView, ICustomizeViewController viewController)
        {
            _locationView = locationView;
            _customizeViewController = viewController;
        }

        public static string GetFullBundleName(string prefabName)
        {
            // For prefab name Forest this yields Backgrounds/forest_, then the graphics quality
            // string, an underscore, the platform string and .unity3d.
            return "assets/customizations/CastleCustomizations/Backgrounds/" + prefabName.ToLower() + "_" + DeviceUtils.GetGraphicsQualityAsString() + "_" + DeviceUtils.Platform() + ".unity3d";
        }

        private CustomizeCastleItemInfo GetItem()
        {
            return DataHelper.CastleCustomize.GetCategoryItem(CustomizeCastleType.CUSTOMIZE_BACKGROUND, _itemId);
        }

        protected override string GetPrefabName()
        {
            return GetItem().PrefabName;
        }

        protected override string GetBundleName()
        {
            return GetFullBundleName(_prefabName);
        }

        protected override void OnObjectLoaded()
        {
            CustomizeCastleItemInfo castleItem = GetItem();

            // Places the back layer relative to the location's back wall.
            UpdateBackgroundPostition(_locationView.GetSettings()._backWall.transform.localPosition);
            _locationView.GetAmbientController().SetAmbientParams(_loadedObject.GetComponent<CustomizedAmbient>());

            LocationAudioController audio = _locationView.GetLocationAudio();
            audio.SetupSound(LocationSoundPlacement.BackgroundMain, castleItem.BackgroundSound);
            audio.SetupSound(LocationSoundPlacement.BackgroundSky, castleItem.SkySound);
            audio.SetupSound(LocationSoundPlacement.BackgroundWaterfall, castleItem.WaterfallSound);

            // CustomizeCastleInteractiveObject subclasses such as SummerFountain register with
            // Game.Instance.Location.Selectables in Awake, so interactions are only created when a
            // game instance exists. OnLocationLoaded covers the other case.
            if (Game.Instance != null)
            {
                InitInteractions(castleItem.InteractionsList);
            }

            _customizeViewController.DispatchBackgroundLoaded(_itemId);
        }

        private void InitInteractions(ReadOnlyCollection<CustomizeInteraction> interactions)
        {
            // Interaction kinds without a case are ignored. Each Init method returns early if its
            // object already exists, so running this again adds nothing.
            foreach (CustomizeInteraction interaction in interactions)
            {
                switch (interaction)
                {
                    case CustomizeInteraction.CUSTOMIZE_INTERACTION_CH_NY_FIREWORKS:
                        InitChineseFireworks();
                        break;
                    case CustomizeInteraction.CUSTOMIZE_INTERACTION_SUMMER_FOUNTAIN:
                        InitSummerFountain();
                        break;
                }
            }
        }

        private void InitChineseFireworks()
        {
            if (_chineseFireworks != null)
                return;
            
            Transform parent = _loadedObject.transform.Find("Background_Castle");
            // Both interactions hang a new empty object under the Background_Castle child of the
            // loaded prefab; the added component supplies its collider.
            var fireworksCollider = new GameObject("FireworksCollider");
            fireworksCollider.transform.parent = parent;
            _chineseFireworks = fireworksCollider.AddComponent<ChineseFireworks>();
            _chineseFireworks.Init(_loadedObject.transform);
        }

        private void InitSummerFountain()
        {
            if (_summerFountain != null)
                return;
            
            Transform parent = _loadedObject.transform.Find("Background_Castle");
            var fountainCollider = new GameObject("FountainCollider");
            fountainCollider.transform.parent = parent;
            _summerFountain = fountainCollider.AddComponent<SummerFountain>();
            // The fountain gets Background_Castle as its spawn root. Its own parent is that same
            // transform, which is where SummerFountain.LoadPrefab looks for SelectEffect.
            _summerFountain.Init(parent.transform);
        }

        private void OnLocationLoaded()
        {
            // Skips when no background has finished loading yet. In that case OnObjectLoaded
            // handles interactions later, if Game.Instance exists by then.
            if (!Loaded)
                return;

            CustomizeCastleItemInfo castleItem = GetItem();
            if (!castleItem.InteractionsNullOrEmpty)
                InitInteractions(castleItem.InteractionsList);
        }

        public void UpdateBackgroundPostition(Vector3 position)
        {
            if (_loadedObject == null)
                return;

            Transform backObj = _loadedObject.transform.Find("Background_Castle/Background_Back");
            if (backObj == null)
            {
                Utils.Log.Logger.Error("No back object for loaded background " + _loadedObject.name);
                return;
            }

            // For a back wall at local (0, 5, -3), this puts Background_Back at (20, 5, -3) in
            // Background_Castle's space.
            backObj.localPosition = _backOffset + position;
        }
    }

    /// <summary>
    /// Same flow as the background loader, notifying the view controller once the bridge prefab is
    /// active.
    /// </summary>
    public class CustomizeBridgeLoader : BaseCustomizeLightmappedPrefabLoader
    {
        private ICustomizeViewController _customizeViewController;

        public void Init(ICustomizeViewController customizeViewController)
        {
            _customizeViewController = customizeViewController;
        }

        public static string GetFullBundleName(string prefabName)
        {
            return "assets/customizations/CastleCustomizations/Bridges/" + prefabName.ToLower() + "_" + DeviceUtils.GetGraphicsQualityAsString() + "_" + DeviceUtils.Platform() + ".unity3d";
        }

        protected override string GetPrefabName()
        {
            return DataHelper.CastleCustomize.GetCategoryItem(CustomizeCastleType.CUSTOMIZE_BRIDGE, _itemId).PrefabName;
        }

        protected override string GetBundleName()
        {
            return GetFullBundleName(_prefabName);
        }

        protected override void OnObjectLoaded()
        {
            base.OnObjectLoaded();
            _customizeViewController.DispatchBridgeLoaded(_itemId);
        }
    }

    /// <summary>
    /// Configures the flag renderers synchronously from Resources and the settings material. Init
    /// must run before Load, and SetClanEmblem optionally overrides which emblem a clan flag shows.
    /// </summary>
    public class CustomizeFlagLoader : MonoBehaviour, ICustomizedItemLoader
    {
        private readonly string DefaultMeshName = "FlagBase";

        private CustomizeFlagSettings _settings;
        private ICustomizeFlagRendererProvider _flags;
        private Texture _loadedTexture;
        private ServerInteraction.ClanInfo.Types.ClanEmblem _clanEmblem;

        public bool Loaded { get; private set; }

        public void Init(CustomizeFlagSettings settings, ICustomizeFlagRendererProvider flags)
        {
            _settings = settings;
            _flags = flags;
        }

        public void SetClanEmblem(ServerInteraction.ClanInfo.Types.ClanEmblem clanEmblem)
        {
            _clanEmblem = clanEmblem;
        }

        public void Load(int itemId, Action onLoaded)
        {
            Loaded = false;
            CustomizeCastleItemInfo item = DataHelper.CastleCustomize.GetCategoryItem(CustomizeCastleType.CUSTOMIZE_FLAG, itemId);

            // Releases the texture from the previous Load before a new one is taken from
            // Resources.
            if (_loadedTexture != null)
            {
                Resources.UnloadAsset(_loadedTexture);
                _loadedTexture = null;
            }

            // Sets the item's mesh first, which a clan emblem's custom mesh may then replace in
            // TryLoadClanFlag.
            UpdateMesh(item.MeshName);

            switch (item.FlagType)
            {
                case CustomizeFlagType.DEFAULT_FLAG:
                {
                    _loadedTexture = Resources.Load<Texture>("Flags/" + item.TextureName);
                    UpdateMaterial(true, false, _settings.flagBackWhite, _loadedTexture, Color.white, Color.white);
                    break;
                }

                case CustomizeFlagType.CLAN_FLAG:
                {
                    bool succeeded = TryLoadClanFlag();
                    if (!succeeded)
                    {
                        // With no emblem available, the whole load restarts with item id 1 and
                        // returns, so the callback fires once, from that nested call.
                        Load(1, onLoaded);
                        return;
                    }

                    break;
                }

                case CustomizeFlagType.BACKGROUND_TEX:
                {
                    _loadedTexture = Resources.Load<Texture>("Flags/" + item.TextureName);
                    UpdateMaterial(true, false, _loadedTexture, null, Color.white, Color.white);
                    break;
                }

                default:
                    Utils.Log.Logger.Error("Unsupported flag type " + item.FlagType);
                    break;
            }
            
            // Set even for an unsupported flag type, which only logs an error.
            Loaded = true;

            onLoaded?.Invoke();
        }

        private void UpdateMesh(string meshName)
        {
            // An empty name falls back to FlagBase. First throws if settings has no mesh entry
            // with that name.
            if (string.IsNullOrEmpty(meshName))
                meshName = DefaultMeshName;

            CustomizeFlagSettings.FlagMeshes item = _settings.flagMeshes.First(m => m.name == meshName);
            foreach (MeshFilter filter in _flags.GetStaticFlags())
                filter.mesh = item.meshStatic;
            foreach (MeshFilter filter in _flags.GetWavingFlags())
                filter.mesh = item.meshWaving;
        }

        private bool TryLoadClanFlag()
        {
            // first priority: load flag from command parameters (is used in alternative server)
            // second priority: load flag from profile (player is loading own castle, not clicking on somebody else's)
            // third priority: get flag from loaded location data (player is clicking on somebody else's castle)
            ServerInteraction.ClanInfo.Types.ClanEmblem emblem = null;
            if (_clanEmblem != null)
                emblem = _clanEmblem;
            else if (Game.IsOurNormalLocation())
            {
                if (Main.Instance.Session.ClanManager.IsPlayerInClan())
                    emblem = Main.Instance.Session.ClanManager.GetPlayerClan().Emblem;
            }
            else if (Game.LocationExists() && Game.Instance.Location.Owner.ClanDataFromLocationLoad != null)
            {
                emblem = Game.Instance.Location.Owner.ClanDataFromLocationLoad.Emblem;    
            }

            if (emblem != null)
            {
                // First throws if no emblem icon matches the emblem's IconId.
                ClanEmblemIcon icon = DataHelper.Clans.GetEmblemIcons().First(i => i.Id == emblem.IconId);
                if (icon.CustomMeshName != null)
                    UpdateMesh(icon.CustomMeshName);

                bool rotatable = icon.Rotatable;
                bool correctUv = icon.CorrectUV;

                _loadedTexture = Resources.Load<Texture>("Flags/Clan/clanEmblemIcon" + emblem.IconId);
                ClanEmblemBack emblemBack = DataHelper.Clans.GetClanEmblemBack(emblem.BackId);
                string backColorHTML = DataHelper.Clans.GetClanColor(emblemBack.ClanColor).UiHexColor;
                Color backColor = UIUtils.HexToColor(backColorHTML);
                // The icon stays white unless the emblem names its own color id.
                Color iconColor = Color.white;

                if (emblem.HasIconColorId)
                {
                    string iconColorHTML = DataHelper.Clans.GetClanColor(emblem.IconColorId).UiHexColor;
                    iconColor = UIUtils.HexToColor(iconColorHTML);
                }
                UpdateMaterial(rotatable, correctUv, _settings.flagBackFramed, _loadedTexture, backColor, iconColor);
                return true;
            }

            return false;
        }

        private void UpdateMaterial(bool rotatable, bool correctUv, Texture backTex, Texture logoTex, Color backColor, Color logoColor)
        {
            // Writes shader properties on the settings material. Booleans become 1 or 0, and
            // BACKGROUND_TEX passes a null logo texture.
            _settings.flagMaterial.SetFloat("_FlagType", rotatable ? 1 : 0);
            _settings.flagMaterial.SetFloat("_UvCorrection", correctUv ? 1 : 0);
            _settings.flagMaterial.SetTexture("_BackgroundTexture", backTex);
            _settings.flagMaterial.SetTexture("_CustomizeTexture", logoTex);
            _settings.flagMaterial.SetColor("_FillColor", backColor);
            _settings.flagMaterial.SetColor("_LogoColor", logoColor);
        }
    }

    public class CustomizeRoofLoader : BaseCustomizeMaterialTextureLoader
    {
        protected override string GetBundleName()
        {
            return GetFullBundleName(DataHelper.CastleCustomize.GetCategoryItem(CustomizeCastleType.CUSTOMIZE_ROOFTOP, _itemId).TextureName);
        }
    }

    public class CustomizeWallsLoader : BaseCustomizeMaterialTextureLoader
    {
        private ICustomizeViewController _customizeViewController;

        /// <summary>
        /// Takes the view controller as well, so OnTextureLoaded can report the wall id after each
        /// texture is applied.
        /// </summary>
        public void Init(Material sharedMaterial, ICustomizeViewController customizeViewController)
        {
            Init(sharedMaterial);
            _customizeViewController = customizeViewController;
        }

        protected override string GetBundleName()
        {
            return GetFullBundleName(DataHelper.CastleCustomize.GetCategoryItem(CustomizeCastleType.CUSTOMIZE_WALLS, _itemId).TextureName);
        }

        protected override void OnTextureLoaded()
        {
            base.OnTextureLoaded();
            _customizeViewController.DispatchWallsLoaded(_itemId);
        }

        public Texture GetLoadedTexture()
        {
            // Returns whatever SetTexture last assigned as the material's main texture.
            return _material.mainTexture;
        }
    }
}
