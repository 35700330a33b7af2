/*
 * Shows a player's profile once the server returns its data: a header with name, level, clan,
 * rating and power, plus a lazily built scroll list with one section view per topic and one view
 * per trophy chunk. Premium widgets appear only for the player's own profile on their own normal
 * location. They are refreshed by premium-change and time-step events, which Awake subscribes and
 * OnDestroy removes. Sharing hides the buttons and scroll mask, scrolls to the top, captures the
 * screen a frame later, restores the layout and sends the JPG through FacebookManager. The base
 * classes for the section views and the tourney, flash and trophy-chunk helpers are here too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Facebook.Unity;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.Clans;
using Sh.Premium;
using Sh.ResourceLoading.Icons;
using Sh.ServerInteraction;
using Sh.Tourney.States;
using Sh.Trophy;
using Sh.Utils.Log;
using Sh.UnityUI.Dialogs.Tourney.Pages;
using Sh.UnityUI.Dialogs.Trophy;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
    /// <summary>
    /// Callers must call Init after creating the dialog. Until OnGetProfile runs, _data is null,
    /// the throbber is visible and the header panel stays hidden.
    /// </summary>
    public class ProfileDialog : BaseDialog {
        [Header("Common info")]
        [SerializeField] private GameObject _throbber;
        [SerializeField] private GameObject _commonInfoPanel;
        [SerializeField] private Text _characterLevelLabel;
        [SerializeField] private Image _lvlImage;
        [SerializeField] private Text _characterNameLabel;
        [SerializeField] private RectTransform _profileTooltipPlaceholder;
        [SerializeField] private RectTransform _clanEmblemTransform;
        [SerializeField] private RectTransform _emptyClanEmblemTransform;
        [SerializeField] private ClanEmblemView _clanEmblemPrefab;
        [SerializeField] private Text _clanNameLabel;
        [SerializeField] private Text _emptyClanNameLabel;
        [SerializeField] private RectTransform _clanInfoTooltipPlaceholder;
        [SerializeField] private Text _clanRoleLabel;
        [SerializeField] private Image _ratingImage;
        [SerializeField] private Text _ratingLabel;
        [SerializeField] private Text _ratingPlaceLabel;
        [SerializeField] private GameObject _ratingPlacePanel;
        [SerializeField] private Text _powerLabel;
        [SerializeField] private Button _visitButton;
        [SerializeField] private Button _shareButton;
        [SerializeField] private Button _closeButton;

        [Header("Premium")]
        [SerializeField] private RectTransform _premiumContent;
        [SerializeField] private RectTransform _buyPremiumButton;
        [SerializeField] private Text _premiumLeftTime;
        [SerializeField] private RectTransform _activePremiumInfo;
        [SerializeField] private Sprite _withoutPremiumLvlSprite;
        [SerializeField] private Sprite _activrPremiumLvlSprite;

        [Header("Scroll")]
        [SerializeField] private LazyScrollRect _lazyScroll;
        [SerializeField] private Image _scrollArrow;
        [SerializeField] private Mask _scrollMask;

        [Header("Views")]
        [SerializeField] private ProfileTourneysView _tourneysPrefab;
        [SerializeField] private ProfilePresentsView _presentsPrefab;
        [SerializeField] private ProfileBattlesView _battlesPrefab;
        [SerializeField] private ProfilePortalsView _portalPrefab;
        [SerializeField] private ProfileAchievementsView _achievementsPrefab;
        [SerializeField] private ProfileUnitsView _unitsPrefab;
        [SerializeField] private ProfileTrophiesView _trophiesPrefab;
        [SerializeField] private ProfileTrophiesChunkView _trophiesChunkPrefab;

        [SerializeField] private GameObject _applicationIconObject;
        [SerializeField] private Image _applicationIcon;
        [SerializeField] private RawIconLoader _applicationIconLoader;
        [SerializeField] private ScreenshotFlash _flashPrefab;

        private ProfileData _data;
        /// <summary>
        /// Index of the last element handed to the lazy scroll. Update shows the down arrow while
        /// this element is not visible.
        /// </summary>
        private int _lastIndex;
        private System.Action _onProfileLoaded;
        /// <summary>
        /// Stays -1 when the profile has no trophies, which makes ScrollToTrophies a no-op.
        /// </summary>
        private int _trophiesIndex = -1;
        private CopiedLocationChanges _locationChanges;
        /// <summary>
        /// Holds only the section views built by CreateView, so only they receive
        /// SetScreenshotItemsState. Trophy chunk views are never added.
        /// </summary>
        private readonly List<ProfileView> _profileViews = new List<ProfileView>();
        /// <summary>
        /// Cleared while a screenshot is being prepared so the scroll arrow is left out of the
        /// capture.
        /// </summary>
        private bool _showArrow = true;

        /// <summary>
        /// Starts in the loading state. The two handlers added here run before any profile arrives,
        /// which IsOurProfileOnOurLocation tolerates because it returns false while _data is null.
        /// </summary>
        protected void Awake() {
            _commonInfoPanel.SetActive(false);
            _throbber.SetActive(true);
            Main.Instance.Session.PremiumState.PremiumChanged += InitPremiumContent;
            Main.Instance.TimeUpdater.TimeStepPerformed += RefreshPremiumTime;
        }

        /// <summary>
        /// The profile is requested asynchronously and delivered to OnGetProfile. A non-null
        /// locationChanges is passed to the request, drops the presents section and makes Visit
        /// send the changes along. onProfileLoaded fires at most once, after the content is built.
        /// </summary>
        public void Init(int characterId, CopiedLocationChanges locationChanges = null, Action onProfileLoaded = null) {
            _onProfileLoaded = onProfileLoaded;
            _locationChanges = locationChanges;

            Game.Instance.Location.GetProfile(characterId, _locationChanges, OnGetProfile);

            // The current icon name is read only when the device supports changing it. When it is
            // unsupported or the name is null or empty, "icon1" is loaded instead. The image is
            // enabled only in the load callback, and its parent object is shown only during a
            // screenshot.
            bool supportSetIcon = DeviceUtils.SupportsApplicationIconChange();
            string currentApplicationIconName = supportSetIcon ? DeviceUtils.GetApplicationIcon() : null;
            _applicationIconLoader.Load(_applicationIcon, () => { _applicationIcon.enabled = true; },
                    string.IsNullOrEmpty(currentApplicationIconName) ? "icon1" : currentApplicationIconName);
        }

        /// <summary>
        /// Every section view is initialised with the full ProfileData and registered in
        /// _profileViews so the screenshot toggles reach it.
        /// </summary>
        private MonoBehaviour CreateView(ProfileView prefab) {
            ProfileView view = Instantiate(prefab);
            view.Init(_data);
            _profileViews.Add(view);
            return view;
        }

        private MonoBehaviour CreateTrophiesChunkView(ProfileTrophiesChunk chunk) {
            ProfileTrophiesChunkView view = Instantiate(_trophiesChunkPrefab);
            view.Init(chunk);
            return view;
        }

        private void OnGetProfile(ProfileData data) {
            // Unity's overloaded equality reports a destroyed object as null, so a response that
            // arrives after the dialog was closed is ignored here.
            if (this == null) {
                return;
            }

            _data = data;

            // Element order is tourneys, presents (optional), battles, portals (optional),
            // achievements, units, and then, if any trophies exist, the trophies header followed
            // by one element per chunk. The list holds delegates, and LazyScrollRect decides when
            // to call them.
            var instantiateAndInitElements = new List<LazyScrollRect.InstantiateAndInitElement>();
            instantiateAndInitElements.Add(() => CreateView(_tourneysPrefab));
            if (GameSettings.EnableProfilePresents && _locationChanges == null) {
                instantiateAndInitElements.Add(() => CreateView(_presentsPrefab));
            }
            instantiateAndInitElements.Add(() => CreateView(_battlesPrefab));
            if (_data.Portals.HasBestLevel) {
                instantiateAndInitElements.Add(() => CreateView(_portalPrefab));
            }
            instantiateAndInitElements.Add(() => CreateView(_achievementsPrefab));
            instantiateAndInitElements.Add(() => CreateView(_unitsPrefab));
            if (_data.Trophies.HasTrophies) {
                instantiateAndInitElements.Add(() => CreateView(_trophiesPrefab));
                // Trace: with presents and no portals, the header lands at index 5. With three
                // chunks at 6 to 8, the line after the loop raises this to 5 + min(3, 2) = 7. With
                // one chunk it would be 6.
                _trophiesIndex = instantiateAndInitElements.Count - 1;
                foreach (ProfileTrophiesChunk trophyChunk in _data.Trophies.AllTrophiesChunks) {
                    // A separate local per iteration gives each delegate its own chunk to build.
                    ProfileTrophiesChunk smartLocal = trophyChunk;
                    instantiateAndInitElements.Add(() => CreateTrophiesChunkView(smartLocal));
                }
                _trophiesIndex += Math.Min(_data.Trophies.AllTrophiesChunks.Count, 2);
            }
            // Computed after every element is added, so it always points at the final trophy chunk
            // or, without trophies, at the units view.
            _lastIndex = instantiateAndInitElements.Count - 1;

            _lazyScroll.SetFactoryMethods(instantiateAndInitElements);

            InitCommonInfo();
            // Cleared after invoking so a later profile response cannot run the callback a second
            // time.
            _onProfileLoaded?.Invoke();
            _onProfileLoaded = null;
        }


        /// <summary>
        /// Only meaningful after OnGetProfile has run, since _trophiesIndex is set there.
        /// </summary>
        public void ScrollToTrophies() {
            if (_trophiesIndex < 0) {
                return;
            }
            _lazyScroll.ScrollToIndex(_trophiesIndex);
        }

        private void InitCommonInfo() {
            _commonInfoPanel.SetActive(true);

            _characterNameLabel.text = _data.Character.Name;
            _characterLevelLabel.text = StringUtils.FormatInt(_data.Character.Level);

            InitPremiumContent();

            // A profile without a clan gets an empty emblem under the empty-clan transform and
            // hides the clan name and role labels. Otherwise the emblem goes under the clan
            // transform.
            if (_data.ClanInfo == null) {
                ClanEmblemView emblemView = Instantiate(_clanEmblemPrefab, _emptyClanEmblemTransform, false);
                emblemView.InitEmpty("#92ced1");

                _emptyClanNameLabel.gameObject.SetActive(true);
                _clanNameLabel.gameObject.SetActive(false);
                _clanRoleLabel.gameObject.SetActive(false);
            } else {
                ClanData clanData = new ClanData(_data.ClanInfo);

                ClanEmblemView emblemView = Instantiate(_clanEmblemPrefab, _clanEmblemTransform, false);
                emblemView.Init(clanData.Emblem, "#FFFFFF");

                _emptyClanNameLabel.gameObject.SetActive(false);
                _clanNameLabel.gameObject.SetActive(true);
                _clanNameLabel.text = clanData.Name;

                // The member's own role is looked up when the character carries clan member data.
                // Otherwise the clan's default role is shown.
                IClanRole role = _data.Character.HasClanMember
                        ? clanData.GetRole(_data.Character.ClanMember.ClanMemberRole)
                        : clanData.DefaultRole;
                _clanRoleLabel.text = role.LocalizedName;
            }

            _ratingLabel.text = StringUtils.FormatInt(_data.Character.Rating);
            // A missing world place hides the whole place panel instead of showing an empty label.
            if (!_data.RatingPlace.HasValue) {
                _ratingPlacePanel.gameObject.SetActive(false);
            } else {
                _ratingPlaceLabel.text = Localization.Get("LID.Profile.PlaceInWorld", _data.RatingPlace.Value);
            }

            _powerLabel.text = StringUtils.FormatInt(_data.Battles.Power);

            RefreshButtons();

            _throbber.SetActive(false);
            // Runs last, after the throbber is hidden, so the list always opens at its first
            // element.
            _lazyScroll.ScrollToIndex(0);
        }

        /// <summary>
        /// Also subscribed to PremiumChanged. For any other profile or location it hides the
        /// premium block and stops, so the level sprite is switched only for the player's own
        /// profile.
        /// </summary>
        private void InitPremiumContent() {
            bool ourProfileOnOurLocation = IsOurProfileOnOurLocation();
            _premiumContent.gameObject.SetActive(ourProfileOnOurLocation);
            if (!ourProfileOnOurLocation) {
                return;
            }

            bool isPremiumActive = Main.Instance.Session.PremiumState.IsPremiumActive();
            _buyPremiumButton.gameObject.SetActive(!isPremiumActive);
            _activePremiumInfo.gameObject.SetActive(isPremiumActive);
            RefreshPremiumTime();
            _lvlImage.sprite = isPremiumActive ? _activrPremiumLvlSprite : _withoutPremiumLvlSprite;
        }

        /// <summary>
        /// Called on every time step. While premium is active it only rewrites the countdown. Once
        /// premium has run out, it switches the widgets back to the buy state without waiting for a
        /// PremiumChanged event.
        /// </summary>
        private void RefreshPremiumTime() {
            if (!IsOurProfileOnOurLocation()) {
                return;
            }

            var premium = Main.Instance.Session.PremiumState;
            bool isPremiumActive = premium.IsPremiumActive();
            if (isPremiumActive) {
                // Example: an end time of 10000 and a server time of 9400 give 600 seconds, which
                // is formatted with the 2 passed as the second argument.
                int timeRemain = premium.EndTimeInSeconds - GameTime.ServerTime;
                _premiumLeftTime.text = DateUtils.FormatSeconds(timeRemain, 2);
            } else {
                _buyPremiumButton.gameObject.SetActive(true);
                _activePremiumInfo.gameObject.SetActive(false);
                _lvlImage.sprite = _withoutPremiumLvlSprite;
            }
        }

        private bool IsOurProfileOnOurLocation() {
            // Requires a loaded profile whose character is the game's own id and a normal own
            // location. Before the profile loads this is false, so the event handlers do nothing.
            return _data != null && _data.Character.Id == Game.Id && Game.IsOurNormalLocation();
        }

        /// <summary>
        /// Uses the same purchase path as ProlongPremiumTooltip. If no premium shop good exists, it
        /// logs an error and does nothing else.
        /// </summary>
        public void OnBuyPremiumButtonClicked() {
            var premiumGood = DataHelper.Shop.GetPremiumShopGoodEntity();
            if (premiumGood != null) {
                premiumGood.TryPurchase();
            } else {
                Utils.Log.Logger.Error("Premium good are not found!");
            }
        }

        public void OnShowPremiumTooltip() {
            Main.Instance.GuiManager.ShowTooltip<ProlongPremiumTooltip>(this, _activePremiumInfo.position);
        }

        protected void Update() {
            // Evaluated every frame. The arrow is shown only after data has loaded, while the last
            // element is out of view, and while no screenshot is being prepared.
            _scrollArrow.gameObject.SetActive(_data != null && !_lazyScroll.IsElementVisible(_lastIndex) && _showArrow);
        }

        public void OnShareClicked() {
            StartCoroutine(ShareScreenshot());
        }

        /// <summary>
        /// Shows the loading scene before sending the visit command. When the profile came from a
        /// copied location, the copied changes are sent with the character id.
        /// </summary>
        public void OnVisitClicked() {
            Main.Instance.SceneController.ShowLoadingScene();
            if (_locationChanges != null) {
                VisitPlayerCommand.SendWithChanges(_data.Character.Id, _locationChanges);
            } else {
                VisitPlayerCommand.Send(_data.Character.Id);
            }
        }

        /// <summary>
        /// The first yield lets one frame render with the screenshot layout before the screen is
        /// captured. The layout is restored right after capture. The second yield comes before the
        /// texture is encoded and shared.
        /// </summary>
        private IEnumerator ShareScreenshot() {
            var flash = Instantiate(_flashPrefab);
            var oldScrollPosition = PrepareScrollToScreenshot();
            yield return null;
            var screenShot = Utils.Screenshotter.CreateScreenRenderTexture();
            RestoreScroll(oldScrollPosition);
            flash.SetScreenshot(screenShot);
            yield return null;

            // The flash object holds the same texture and destroys it in OnAnimationEnd, so the
            // encoding here reads a texture that the flash also owns.
            FacebookManager.ShareScreenshot(screenShot.EncodeToJPG());
        }

        /// <summary>
        /// Returns the scroll position from before the capture so RestoreScroll can put it back.
        /// Disabling the mask lets content outside the viewport appear in the capture.
        /// </summary>
        private Vector2 PrepareScrollToScreenshot() {
            HideButtons();
            _applicationIconObject.SetActive(true);
            var scrollPosition = _lazyScroll.GetPosition();
            _lazyScroll.ScrollToIndex(0);
            _scrollMask.enabled = false;
            _showArrow = false;
            SetScreenshotItemsState(false);
            return scrollPosition;
        }

        /// <summary>
        /// Reverses each change made by PrepareScrollToScreenshot. The buttons are restored through
        /// RefreshButtons, so their visibility follows its rules rather than the state before the
        /// capture.
        /// </summary>
        private void RestoreScroll(Vector2 scrollPosition) {
            RefreshButtons();
            _applicationIconObject.SetActive(false);
            _lazyScroll.SetPosition(scrollPosition);
            _scrollMask.enabled = true;
            _showArrow = true;
            SetScreenshotItemsState(true);
        }

        private void HideButtons() {
            _shareButton.gameObject.SetActive(false);
            _visitButton.gameObject.SetActive(false);
            _closeButton.gameObject.SetActive(false);
        }

        /// <summary>
        /// Visit is shown only when the profile belongs to neither the current location's owner nor
        /// the session owner. Share is set inactive here, and close is always shown.
        /// </summary>
        private void RefreshButtons() {
            bool isOurCharacter = _data.Character.Id == Game.Instance.Location.Owner.Id;
            bool isOurPage = _data.Character.Id == Main.Instance.Session.Owner.Id;
            _visitButton.gameObject.SetActive(!isOurCharacter && !isOurPage);
            _shareButton.gameObject.SetActive(false);
            _closeButton.gameObject.SetActive(true);
        }

        private void SetScreenshotItemsState(bool isActive) {
            foreach (ProfileView view in _profileViews) {
                view.SetScreenshotItemsState(isActive);
            }
        }

        public override bool ShouldCloseChat() {
            return false;
        }

        public override DialogBackgroundType GetShadowBackgroundType() {
            return DialogBackgroundType.Transparent;
        }


        /// <summary>
        /// The tooltip is built as a fake-visit context carrying any copied location changes. It is
        /// shown only if that context offers at least one button.
        /// </summary>
        public void OnCharacterPanelClick() {
            CharacterTooltipContext tooltipContext = CharacterTooltipContext.CreateWithCopyChangesAndType(
                    _data.Character,
                    _locationChanges,
                    CharacterTooltipContext.Type.FakeVisit);
            if (tooltipContext.HasButtons()) {
                var tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), _profileTooltipPlaceholder.position);
                tooltip.Init(tooltipContext);
            }
        }

        /// <summary>
        /// Does nothing for a clanless profile. The callbacks taken by MoveCloseCallbacks go to the
        /// tooltip context and to the fresh dialog created when the user returns to this profile.
        /// </summary>
        public void OnClanInfoClick() {
            var clanInfo = _data.ClanInfo;
            if (clanInfo == null) {
                return;
            }

            var closeCallbacks = MoveCloseCallbacks();
            // The delegate opens a new ProfileDialog for the same character, without copied
            // location changes, and hands it the moved close callbacks.
            var tooltipContext = CharacterTooltipContext.CreateForClanInfoFromProfile(_data, () => {
                ProfileDialog profileDialog = Main.Instance.GuiManager.ShowDialog<ProfileDialog>();
                profileDialog.Init(_data.Character.Id);
                profileDialog.AddCloseCallback(closeCallbacks);
            }, closeCallbacks);
            if (tooltipContext.HasButtons()) {
                var tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), _clanInfoTooltipPlaceholder.position);
                tooltip.Init(tooltipContext);
            }
        }

        public override bool ShouldHidePreviousGui() {
            return true;
        }

        public override bool ShouldBeClosedByClickOutside() {
            return false;
        }

        protected void OnDestroy() {
            Main.Instance.Session.PremiumState.PremiumChanged -= InitPremiumContent;
            Main.Instance.TimeUpdater.TimeStepPerformed -= RefreshPremiumTime;
        }
    }

    public abstract class ProfileView : MonoBehaviour {
        public abstract void Init(ProfileData data);
        public abstract void SetScreenshotItemsState(bool isActive);
    }

    /// <summary>
    /// Template for section views. The sealed Init first extracts the typed slice through GetData
    /// and then calls the subclass's parameterless Init, so Data is always set before that Init
    /// runs.
    /// </summary>
    public abstract class ProfileView<TData> : ProfileView {
        protected TData Data;

        protected abstract TData GetData(ProfileData data);
        protected abstract void Init();

        public sealed override void Init(ProfileData data) {
            Data = GetData(data);
            Init();
        }

        /// <summary>
        /// By default a view has nothing to hide or show for screenshots, and subclasses override
        /// this only when they do.
        /// </summary>
        public override void SetScreenshotItemsState(bool isActive) {
        }
    }

    public class ProlongPremiumTooltip : BaseTooltip {
        public void OnProlongButtonClicked() {
            var premiumGood = DataHelper.Shop.GetPremiumShopGoodEntity();
            if (premiumGood != null) {
                premiumGood.TryPurchase();
            } else {
                Utils.Log.Logger.Error("Premium good are not found!");
            }
        }
    }

    /// <summary>
    /// Preview that plays a flash animation over a captured texture. It takes over the texture and
    /// destroys both the texture and its own object when the animation reports its end.
    /// </summary>
    public class ScreenshotFlash : MonoBehaviour {
        [SerializeField] private RawImage _screenshotPreview;
        [SerializeField] private Animator _animator;

        private Texture2D _texture;

        internal void SetScreenshot(Texture2D texture) {
            _texture = texture;
            _screenshotPreview.texture = texture;
            _screenshotPreview.color = Color.white;
            _animator.SetTrigger("PlayAnimation");
        }

        public void OnAnimationEnd() {
            Destroy(_texture);
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Stores cup counts and per-season places. While copying them, it finds the best (lowest
    /// non-zero) place and the season in which it happened.
    /// </summary>
    public class ProfileTourneyData : IProfileTourneyData {
        public ProfileTourneyData(int cup1, int cup2, int cup3, int participationCount, List<KeyValuePair<int, int>> seasonPlacesList) {
            Cup1 = cup1;
            Cup2 = cup2;
            Cup3 = cup3;
            ParticipationCount = participationCount;
            SeasonPlacesList.AddRange(seasonPlacesList);

            BestTournamentPlace = 0;
            int bestPlace = int.MaxValue;
            foreach (var pair in SeasonPlacesList) {
                // A place of 0 is skipped. On ties, the later entry wins because of <=. Example:
                // places (1,5), (2,3), (3,3), (4,0) give place 3 in season 3. With no non-zero
                // places, both values stay 0.
                if (pair.Value <= bestPlace && pair.Value != 0) {
                    bestPlace = pair.Value;
                    BestTournamentSeason = pair.Key;
                    BestTournamentPlace = pair.Value;
                }
            }
        }

        public int Cup1 { get; private set; }
        public int Cup2 { get; private set; }
        public int Cup3 { get; private set; }
        public int ParticipationCount { get; private set; }
        public int BestTournamentPlace { get; private set; }
        public int BestTournamentSeason { get; private set; }
        public List<KeyValuePair<int, int>> SeasonPlacesList { get; } = new List<KeyValuePair<int, int>>();
    }

    public class ProfileTourneysView : ProfileView<IProfileTourneyData> {
        [Serializable]
        public class Cup {
            [SerializeField] private Image _cupImage;
            [SerializeField] private Image _backgroundGlow;
            [SerializeField] private Text _countLabel;

            private readonly Color _opacity = new Color(1f, 1f, 1f, 0.3f);

            /// <summary>
            /// Places the tooltip above the cup's centre by half the scaled width. Example: width
            /// 100 and lossy scale 0.5 move it up by 25.
            /// </summary>
            public Vector3 TooltipPosition() {
                return _cupImage.transform.position + new Vector3(0, _cupImage.rectTransform.sizeDelta.x * _cupImage.rectTransform.lossyScale.x * 0.5f);
            }

            /// <summary>
            /// The image stays hidden until its sprite has loaded and been resized to native size.
            /// A count of 0 dims the cup to 30% alpha and hides the count and glow.
            /// </summary>
            public void Init(string spriteName, int count) {
                _cupImage.gameObject.SetActive(false);
                RawIconLoader.Load(_cupImage, spriteName, () => {
                    _cupImage.gameObject.SetActive(true);
                    _cupImage.SetNativeSize();
                });
                if (count == 0) {
                    _cupImage.color = _opacity;
                    _countLabel.gameObject.SetActive(false);
                    _backgroundGlow.gameObject.SetActive(false);
                } else {
                    _countLabel.text = string.Format("x{0}", StringUtils.FormatInt(count));
                }
            }
        }

        [Serializable]
        public class BestPlace {
            [SerializeField] private GameObject _root;
            [SerializeField] private Image _placeImage;
            [SerializeField] private Text _placeLabel;
            [SerializeField] private Text _medalistLabel;
            [SerializeField] private Button _infoButton;
            [SerializeField] private GameObject _infoImage;

            private readonly Vector2 _medalistPositionOffset = new Vector2(0, -20);

            /// <summary>
            /// A best place of 0 hides the whole block. Places 1 to 3 count as medalist and show
            /// the medalist label with the season. Any other place shows the place label built with
            /// Hundredtize.
            /// </summary>
            public void Init(int bestPlace, int bestSeason, bool showInfoButton) {
                if (bestPlace == 0) {
                    _root.SetActive(false);
                    return;
                }

                _placeImage.gameObject.SetActive(false);
                RawIconLoader.Load(_placeImage, TourneyFinishedSeasonLeaderPanel.GetPlaceIconForProfile(bestPlace), () => {
                    _placeImage.gameObject.SetActive(true);
                    _placeImage.SetNativeSize();
                });


                bool isMedalist = bestPlace > 0 && bestPlace < 4;
                _placeLabel.gameObject.SetActive(!isMedalist && bestPlace != 0);
                _placeLabel.text = Localization.Get("LID.Profile.Tournament.BestPlace",
                    $"\n<size=84>{Hundredtize(bestPlace)}</size>");

                _medalistLabel.gameObject.SetActive(isMedalist);
                _medalistLabel.text = Localization.Get("LID.Profile.Tournament.Medalist", bestSeason);

                // Medalist icons are shifted down by the offset scaled to the canvas. Example: a
                // lossy y-scale of 0.5 gives (0, -10).
                _placeImage.rectTransform.anchoredPosition = isMedalist ? _medalistPositionOffset * _placeImage.rectTransform.lossyScale.y : Vector2.zero;
                _infoButton.interactable = showInfoButton;
                _infoImage.SetActive(showInfoButton);
            }
        }

        [SerializeField] private Cup _cup1;
        [SerializeField] private Cup _cup2;
        [SerializeField] private Cup _cup3;
        [SerializeField] private BestPlace _bestPlace;
        [SerializeField] private Text _participationCountLabel;
        [SerializeField] private RectTransform _bestLevelTooltipTransform;

        private bool _tournamentIsLocked;

        protected override IProfileTourneyData GetData(ProfileData data) {
            return data.Tourney;
        }

        protected override void Init() {
            _cup1.Init(DataHelper.Profile.GetFirstCupIcon(), Data.Cup1);
            _cup2.Init(DataHelper.Profile.GetSecondCupIcon(), Data.Cup2);
            _cup3.Init(DataHelper.Profile.GetThirdCupIcon(), Data.Cup3);

            // The info button is interactive only when more than one season place exists.
            _bestPlace.Init(Data.BestTournamentPlace, Data.BestTournamentSeason, Data.SeasonPlacesList.Count > 1);

            _participationCountLabel.gameObject.SetActive(Data.ParticipationCount > 0);
            _participationCountLabel.text = Localization.Get("LID.Profile.Tournament.ParticipationCount", Data.ParticipationCount);

            // The lock is set only when the tourney state is unavailable and the reason is the
            // requirements reason. In every other state it stays false.
            Sh.Tourney.States.TourneyStateUnavailable unavailableState = Main.Instance.Session.TourneyManager.GetState() as Sh.Tourney.States.TourneyStateUnavailable;
            if (unavailableState != null) {
                Sh.ServerInteraction.TourneyStateUnavailable.Types.Reason reason = unavailableState.GetReason();
                _tournamentIsLocked = reason == Sh.ServerInteraction.TourneyStateUnavailable.Types.Reason.TOURNEY_UNAVAILABLE_REASON_REQUIREMENTS;
            }
        }

        public void OnBestPlayerClick() {
            var profileTooltip = Main.Instance.GuiManager.ShowTooltip<ProfileTourneyPlacesTooltip>(GetComponentInParent<GuiBase>(), _bestLevelTooltipTransform.position);
            profileTooltip.Init(Data);
        }

        public void OnFirstCupClick() {
            ShowCupTooltip(_cup1.TooltipPosition());
        }

        public void OnSecondCupClick() {
            ShowCupTooltip(_cup2.TooltipPosition());
        }

        public void OnThirdCupClick() {
            ShowCupTooltip(_cup3.TooltipPosition());
        }

        /// <summary>
        /// Cup tooltips exist only to explain the requirements lock, so a click does nothing while
        /// the tournament is not locked that way.
        /// </summary>
        private void ShowCupTooltip(Vector3 position) {
            if (!_tournamentIsLocked) {
                return;
            }
            var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), position);
            tooltip.Init(Localization.Get("LID.Profile.Tournament.NotAvailableByRestrictions"),
                    SimpleTooltip.ArrowPointing.Down,
                    SimpleTooltip.Background.Transparent);
        }

        /// <summary>
        /// Maps 0 to "&gt;100" and prints any other value as is.
        /// </summary>
        public static string Hundredtize(int value) {
            return value == 0 ? ">100" : value.ToString();
        }
    }

    public class ProfileTrophiesChunkView : MonoBehaviour {
        [SerializeField] private RectTransform _trophiesTransform;
        [SerializeField] private TrophiesCarouselItem _trophyPrefab;

        private ProfileTrophiesChunk _data;

        public void Init(ProfileTrophiesChunk data) {
            _data = data;
            // Only trophies whose id is found by DataHelper.Trophy.TrophyExists get an item, so a
            // chunk can show fewer items than it holds. Clicks are passed to the chunk's
            // HandleClick.
            foreach (PlayerTrophy trophy in data.Trophies.Where(t => DataHelper.Trophy.TrophyExists(t.Id))) {
                TrophiesCarouselItem item = Instantiate(_trophyPrefab, _trophiesTransform, false);
                item.InitForProfile(new TrophyData(trophy), OnClickTrophy);
            }
        }

        private void OnClickTrophy(TrophyData data) {
            _data.HandleClick(data);
        }
    }
}
