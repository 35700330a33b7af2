/*
 * Drives the workshop crafting dialog: it shows one craft element at a time, lets the player cycle
 * through rarities, and starts, speeds up and collects a craft through the room's
 * WorkshopRoomStateHolder. Refresh is the central step: it resolves the element's group and
 * rebuilds every frame from the workshop state and two flags, _waitingResponseForceCraft and
 * _isClaimRewardStateActive. Workshop events move the dialog into a waiting state and then into a
 * claim-reward state, and Refresh does nothing while the claim-reward state is active. While a
 * craft runs, a coroutine redraws the progress bar every second and forces a final Refresh when
 * the craft stops.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Checkers;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.CraftRules.Types;
using static Sh.Settings.Resources.Types;
using Sh.Storage;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Log = Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Craft
{
    public class CraftDialog : BaseRoomDialog
    {
        /// <summary>
        /// Pairs a rarity with its selection slot view. It is marked serializable so Unity can
        /// store it in serialized component data.
        /// </summary>
        [System.Serializable]
        public struct RarityToSelectCraftElement
        {
            public Rarity Rarity;
            public SelectCraftElement Slot;
        }

        /// <summary>
        /// The stat shown in the title range and looked for among equipment restrictions in
        /// RefreshCompletedCraft.
        /// </summary>
        private static readonly UnitStat _fighterUnitStat = UnitStat.FIGHTER;
        /// <summary>
        /// Resource counted as the player's available amount in InitAvailableResourcesLayout.
        /// </summary>
        private static readonly ResourceType _craftResourceType = ResourceType.MANA;
        /// <summary>
        /// Animator state names passed to Animator.Play; each must match a state in the assigned
        /// controller.
        /// </summary>
        private static readonly string _startCraftAnimation = "CraftStart";
        private static readonly string _completeCraftAnimation = "CraftComplete";
        
        [SerializeField] private CraftTitleFrame _titleView;
        [SerializeField] private CraftResourcesFrame _resourcesView;
        [SerializeField] private CraftProgressFrame _progressView;
        [SerializeField] private CraftCreateTimeFrame _createTimeView;
        [SerializeField] private CraftAvailableResourcesFrame _availableResourcesView;
        [SerializeField] private CraftElementFrame _craftElementView;
        [SerializeField] private Animator _performCraftAnimator;
        [SerializeField] private Image _anvil;
        [SerializeField] private BlurredBackground _blurredBackground;

        /// <summary>
        /// Taken from the room in Init; most methods dereference it without a null check, so they
        /// depend on Init having found it.
        /// </summary>
        private WorkshopRoomStateHolder _workshop;
        
        /// <summary>
        /// Group that contains _currentCraftElement, found in Refresh; rarity selection searches
        /// only this group.
        /// </summary>
        private CraftElementGroup _currentCraftElementGroup;
        private CraftElement _currentCraftElement;
        private Rarity _currentRarity;

        /// <summary>
        /// True from RefreshCompletedCraft until OnClaimRewardClicked; while set, Refresh returns
        /// early so the reward view stays on screen.
        /// </summary>
        private bool _isClaimRewardStateActive;
        
        /// <summary>
        /// Non-null only while RoutinedUpdateProgress is running; InitPerformCraftLayout checks it
        /// so that only one progress coroutine exists.
        /// </summary>
        private IEnumerator _routinedUpdateProcess;
        
        /// <summary>
        /// True between the workshop's start-complete and complete events. While set, controls are
        /// hidden, the throbber shows, and the dialog reports itself as modal.
        /// </summary>
        private bool _waitingResponseForceCraft;

        private Sprite _anvilSprite;


        protected void Awake()
        {
            // The loaded sprite is kept so that OnDestroy can unload the same instance.
            _anvilSprite = UIUtils.LoadSpriteFromResourcesAndAssignToImage(@"Gui/Craft/Anvil", _anvil);
        }

        protected void OnDestroy()
        {
            UIUtils.UnloadResourcesSprite(_anvilSprite);
            // Detaches from the workshop events so a destroyed dialog is not called back.
            UnsubscribeDelegates();
        }
        

        protected override void Init()
        {
            // Removes handlers from any workshop set by an earlier Init before the field is
            // replaced, so handlers are not added twice on re-init.
            UnsubscribeDelegates();
            
            _workshop = room.GetComponent<WorkshopRoomStateHolder>();
            if (_workshop == null)
            {
                Log.Logger.Error(@"WorkshopRoomStateHolder is null!");
                return;
            }
            
            SubscribeDelegates();
            
            // Only an already running or finished craft is drawn here; with no active element the
            // frames are left as they are.
            if (_workshop.HasActiveCraftElement())
            {
                Refresh(_workshop.GetActiveCraftElement());
                
                _blurredBackground.CenterOnRoom(room);

                _performCraftAnimator.Play(_startCraftAnimation);
            }
        }

        /// <summary>
        /// Does nothing when no workshop was found, so handlers are attached only after a
        /// successful lookup in Init.
        /// </summary>
        private void SubscribeDelegates()
        {
            if (_workshop == null)
            {
                return;
            }
            
            _workshop.OnStartCompleteCraft += StartCompleteCraftHandler;
            _workshop.OnCompleteCraft += CompleteCraftHandler;
        }

        private void UnsubscribeDelegates()
        {
            if (_workshop == null)
            {
                return;
            }
            
            _workshop.OnStartCompleteCraft -= StartCompleteCraftHandler;
            _workshop.OnCompleteCraft -= CompleteCraftHandler;
        }

        /// <summary>
        /// Raised when the workshop begins completing a craft. The forced Refresh redraws with the
        /// waiting flag set, which hides the craft buttons and shows the throbber.
        /// </summary>
        private void StartCompleteCraftHandler()
        {
            _waitingResponseForceCraft = true;
            
            Refresh(_currentCraftElement, true);
        }

        /// <summary>
        /// Clears the waiting state and switches straight to the reward view.
        /// </summary>
        private void CompleteCraftHandler(CraftElement craftElement, IList<Reward> completedCraft)
        {
            _waitingResponseForceCraft = false;
            _craftElementView.SetThrobberVisible(false);
            
            RefreshCompletedCraft(completedCraft);
        }
        
        
        
        private void InitHeaderLayout(CraftElement craftElement)
        {
            _titleView.SetTitle(
                Localization.Get(_currentCraftElementGroup.Description),
                _fighterUnitStat,
                craftElement.SuitableFighterValue.Min,
                craftElement.SuitableFighterValue.Max);
        }

        private void InitRequiredResourcesLayout(CraftElement craftElement)
        {
            // Required resources only matter before a craft starts, so the frame is hidden during
            // an active craft or while waiting for a response.
            _resourcesView.gameObject.SetActive(!_workshop.HasActiveCraftElement() && !_waitingResponseForceCraft);
            _resourcesView.SetTile(Localization.Get(@"LID.Craft.Required.Resources"));
            _resourcesView.SetResources(craftElement.CraftPiecesList, craftElement.CraftResources.ValuesList);
            _resourcesView.SetFrameClickedHandler(PrepareRequiredResourcesTooltipHandler);
        }

        private void InitCraftProgressLayout(CraftElement craftElement)
        {
            _createTimeView.SetTime(_workshop.GetCreateTime(craftElement));
        }

        private void InitSelectCraftElementLayout(CraftElement craftElement)
        {
            
            // With an active element the title depends on IsCraftPerformed: the active title while
            // the craft is in progress, and the ready title otherwise.
            if (_workshop.HasActiveCraftElement())
            {
                _craftElementView.SetTitle(Localization.Get(
                    _workshop.IsCraftPerformed() ? @"LID.Craft.Active.Title" : @"LID.Craft.Ready.Title"));
            }
            else
            {
                _craftElementView.SetTitle(Localization.Get(@"LID.Craft.Select.Element.Title"));
            }

            _craftElementView.Select(craftElement, _workshop.HasActiveCraftElement(), OnCraftElementSelected);

            _craftElementView.SetActiveCraftElement(_currentCraftElementGroup, craftElement);
            
            // Navigation, back and start buttons all share one rule: shown only when nothing is
            // being crafted and no response is pending.
            _craftElementView.SetPreviousButtonVisible(!_workshop.HasActiveCraftElement() && 
                                                       !_waitingResponseForceCraft);
            _craftElementView.SetNextButtonVisible(!_workshop.HasActiveCraftElement() && 
                                                   !_waitingResponseForceCraft);
            _craftElementView.SetBackButtonActive(!_workshop.HasActiveCraftElement() && 
                                                  !_waitingResponseForceCraft);
            _craftElementView.SetStartCraftButtonVisible(!_workshop.HasActiveCraftElement() && 
                                                         !_waitingResponseForceCraft);
            _craftElementView.SetStartCraftButtonActive(!_waitingResponseForceCraft);
            // Force and complete are exclusive on CanCollectCraft: force is shown while the craft
            // cannot yet be collected, complete once it can.
            _craftElementView.SetForceCraftButtonVisible(_workshop.HasActiveCraftElement() && 
                                                         !_workshop.CanCollectCraft() &&
                                                         !_waitingResponseForceCraft);
            _craftElementView.SetForceCraftPrice(ResourceType.DIAMOND, _workshop.GetForcePrice());
            _craftElementView.SetCompleteCraftButtonVisible(_workshop.HasActiveCraftElement() &&
                                                            _workshop.CanCollectCraft() &&
                                                            !_waitingResponseForceCraft);
            _craftElementView.SetClaimRewardButtonVisible(false);
            _craftElementView.SetThrobberVisible(_waitingResponseForceCraft);
                
            
            
            // Runs last so that the disabled marking from InitSelectedCraftElement is applied
            // after the view's other state is set.
            InitSelectedCraftElement(craftElement.Rarity);
        }

        private void InitAvailableResourcesLayout()
        {
            // Zero is passed as the fallback amount for the mana lookup.
            var manaCount = Game.Instance.Location.OurResources.Current.Opt(_craftResourceType, 0);
            var allCraftPieces = DataHelper.Craft.GetAllCraftPieces();
            _availableResourcesView.SetData(_craftResourceType, manaCount, allCraftPieces);
        }

        private void InitPerformCraftLayout()
        {
            // Starts the progress coroutine only for an active craft and only if none is already
            // running.
            if (_workshop.HasActiveCraftElement() && _routinedUpdateProcess == null)
            {
                _routinedUpdateProcess = RoutinedUpdateProgress();
                StartCoroutine(_routinedUpdateProcess);
            }
        }

        private void ChangeVisibility()
        {
            // Complete state means an active craft that can be collected now.
            var completeCraft = _workshop.HasActiveCraftElement() && _workshop.CanCollectCraft();
            SetCompleteCraftState(completeCraft);
        }

        /// <summary>
        /// Rebuilds every frame for the element. Unless force is true, passing the element already
        /// shown does nothing. Any call is ignored while the reward view is active.
        /// </summary>
        public void Refresh(CraftElement craftElement, bool force = false)
        {
            if (_isClaimRewardStateActive ||
                (Equals(craftElement, _currentCraftElement) && !force))
            {
                return;
            }

            _currentCraftElement = craftElement;

            // The break leaves only the inner loop, so later groups are still searched and a later
            // match would replace the group. If there is no match, the previous group is kept.
            foreach (var elementGroup in _workshop.ActiveCraftRules.ElementGroupsList)
            {
                foreach (var element in elementGroup.ElementsList)
                {
                    if (element.Id == _currentCraftElement.Id)
                    {
                        _currentCraftElementGroup = elementGroup;
                        break;
                    }
                }
            }
            
            // The group must be resolved before these calls, because the header and the selection
            // layout read _currentCraftElementGroup.
            InitHeaderLayout(_currentCraftElement);
            InitRequiredResourcesLayout(_currentCraftElement);
            InitCraftProgressLayout(_currentCraftElement);
            InitAvailableResourcesLayout();
            InitSelectCraftElementLayout(_currentCraftElement);
            InitPerformCraftLayout();
            // Runs last because SetCompleteCraftState sets the visibility of the resources,
            // progress and time frames again, overriding what the earlier steps set.
            ChangeVisibility();
        }

        private void SetCompleteCraftState(bool craftComplete)
        {
            // The resources frame needs the same conditions as in InitRequiredResourcesLayout and
            // must also not be in complete state.
            _resourcesView.gameObject.SetActive(!craftComplete && !_workshop.HasActiveCraftElement() &&
                                                !_waitingResponseForceCraft);
            _progressView.gameObject.SetActive(!craftComplete);
            _createTimeView.gameObject.SetActive(!craftComplete);
            
            _craftElementView.SetCompleteCraftState(craftComplete);
            _craftElementView.SetClaimRewardButtonVisible(false);
        }

        
        /// <summary>
        /// Enters the claim-reward state, which blocks Refresh until OnClaimRewardClicked. Only the
        /// first equipment reward is shown; any other reward type only logs a warning.
        /// </summary>
        public void RefreshCompletedCraft(IList<Reward> rewards)
        {
            _isClaimRewardStateActive = true;
            SetCompleteCraftState(true);
            _craftElementView.SetClaimRewardButtonVisible(true);
            
            _performCraftAnimator.Play(_completeCraftAnimation);

            var equipmentReward = rewards.Any(element => element.Type == Reward.Types.Type.EQUIPMENT_REWARD);
            if (equipmentReward)
            {
                var equipment = rewards
                    .First(element => element.Type == Reward.Types.Type.EQUIPMENT_REWARD)
                    .GetExtension(EquipmentReward.Ext).Equipment;
                // Uses the first stored equipment this reward would stack with, or else a new
                // candidate of count 1, so the view can show the item as it will appear in
                // storage.
                var stackableItemCandidates = Game.Instance.Location.Storage.Equipments
                    .Where(element => StoredItemFactory.IsStackable(equipment, element.Entry))
                    .ToList();
                var stackableItem = stackableItemCandidates.Count > 0
                    ? stackableItemCandidates[0]
                    : StoredItemFactory.CreateEquipmentCandidate(equipment, 1);

                // Picks the first unit-stat restriction on the fighter stat and stays null when
                // the equipment has none.
                UnitStatRestriction unitStatRestriction = null;
                foreach (var restriction in equipment.RestrictionsList)
                {
                    if (restriction.Type != Restriction.Types.Type.UNIT_STAT)
                    {
                        continue;
                    }

                    var element = restriction.GetExtension(UnitStatRestriction.Ext);
                    if (element.Stat != _fighterUnitStat)
                    {
                        continue;
                    }

                    unitStatRestriction = element;
                    break;
                }

                _craftElementView.SetCompleteSuccessCraftState(stackableItem, unitStatRestriction);
            }
            else
            {
                Log.Logger.Warning(@"unknown craft reward type!");
            }
        }

        /// <summary>
        /// Each second it passes elapsed time as full minus left. For example, full 600 and left
        /// 150 give 450 of 600. It also updates the force button and its price.
        /// </summary>
        private IEnumerator RoutinedUpdateProgress()
        {
            while (_workshop.IsCraftPerformed())
            {
                var fullTime = _workshop.GetRealCraftFullDuration();
                var leftTime = _workshop.GetRealCraftSecondsLeft();
                _progressView.SetProgress(fullTime, (fullTime - leftTime), DateUtils.FormatSeconds(leftTime));
                
                _craftElementView.SetForceCraftButtonVisible(_workshop.IsCraftPerformed() && 
                                                             !_waitingResponseForceCraft);
                _craftElementView.SetForceCraftPrice(ResourceType.DIAMOND, _workshop.GetForcePrice());
                
                yield return new WaitForSeconds(1f);
            }
                
            // After the craft stops, the bar is pinned full. The Refresh runs while the field is
            // still non-null, so InitPerformCraftLayout does not start a second coroutine from
            // inside this one.
            _progressView.SetProgress(1, 1, Localization.Get(@"LID.Craft.Progress.Complete"));
            Refresh(_currentCraftElement, true);
            _routinedUpdateProcess = null;
        }

        
        public void OnStartCraftClicked()
        {
            if (_waitingResponseForceCraft)
            {
                return;
            }
            
            // The checker gets this method as its callback. When it returns false, the craft is
            // not started.
            var contextVariables = CheckerCaseFactory.CreateForStartCraft(_workshop, _currentCraftElement);
            if (!ComplexChecker.CheckAndShowDialog(contextVariables, OnStartCraftClicked))
            {
                return;
            }
            
            // Starts the craft on the workshop, then forces a redraw so the dialog switches to the
            // active-craft layout.
            _workshop.TryStartCraft(_currentCraftElement.Id);

            Refresh(_currentCraftElement, true);
            
            _performCraftAnimator.Play(_startCraftAnimation);
        }
        
        public void OnForceCraftClicked()
        {
            // Only forwards the request. The dialog reacts later through the workshop's
            // start-complete and complete events.
            _workshop.TryForceCraft();
        }

        public void OnCompleteCraft()
        {
            _workshop.TryCollectCraft();
        }

        
        /// <summary>
        /// When no element of the group has this rarity, the slot is shown as disabled, with the
        /// workshop grade text for that rarity from DataHelper.
        /// </summary>
        private void InitSelectedCraftElement(Rarity rarity)
        {
            _craftElementView.SetSelectedCraftElement(rarity);

            var allIsUnavailable = _currentCraftElementGroup.ElementsList.All(element => element.Rarity != rarity);
            if (allIsUnavailable)
            {
                var grade = DataHelper.Craft.GetLocalizedActualWorkshopGrade(room.Room.Id,
                    _workshop.ActiveCraftRules, rarity);
                _craftElementView.SetActiveElementAsDisabled(grade);
            }
            
            _currentRarity = rarity;
        }

        /// <summary>
        /// Ignored during an active craft or a pending response. A rarity found in the current
        /// group becomes selectable with start enabled. Otherwise the first available element of
        /// that rarity from DataHelper is shown with start disabled, and nothing is redrawn if
        /// DataHelper also returns null.
        /// </summary>
        private void OnCraftElementSelected(Rarity rarity)
        {
            if (_workshop.HasActiveCraftElement() || _waitingResponseForceCraft)
            {
                return;
            }

            var craftElement = _currentCraftElementGroup.ElementsList.FirstOrDefault(element => element.Rarity == rarity);
            if (craftElement != null)
            {
                Refresh(craftElement, true);
                _craftElementView.SetStartCraftButtonActive(true);
            }
            else
            {
                craftElement = DataHelper.Craft.GetFirstAvailableCraftElement(room.Room.Id,
                    _workshop.ActiveCraftRules, rarity);
                if (craftElement != null)
                {
                    Refresh(craftElement, true);
                }

                _craftElementView.SetStartCraftButtonActive(false);
            }
        }

        public void OnPreviousElementClicked()
        {
            if (_workshop.HasActiveCraftElement())
            {
                return;
            }

            // Steps the enum's integer value backwards and wraps from UNCOMMON to LEGENDARY, so
            // the values between them must be consecutive.
            if (_currentRarity == Rarity.UNCOMMON)
            {
                _currentRarity = Rarity.LEGENDARY;
            }
            else
            {
                _currentRarity--;
            }
            
            OnCraftElementSelected(_currentRarity);
        }

        public void OnNextElementClicked()
        {
            if (_workshop.HasActiveCraftElement())
            {
                return;
            }

            // Forward counterpart of OnPreviousElementClicked, wrapping from LEGENDARY back to
            // UNCOMMON.
            if (_currentRarity == Rarity.LEGENDARY)
            {
                _currentRarity = Rarity.UNCOMMON;
            }
            else
            {
                _currentRarity++;
            }
            
            OnCraftElementSelected(_currentRarity);
        }

        /// <summary>
        /// Returns to group selection only when no craft is active and no response is pending, and
        /// hands the same room to the group dialog.
        /// </summary>
        public void OnBackClicked()
        {
            if (_workshop.HasActiveCraftElement() || _waitingResponseForceCraft)
            {
                return;
            }
            
            Hide(true);

            Main.Instance.GuiManager.ShowDialog<SelectCraftGroupDialog>().Init(room);
        }

        public void OnMainInfoClicked()
        {
            var craftInfoTooltip = Main.Instance.GuiManager.ShowTooltip<CraftInfoTooltip>(this, transform.position);
            craftInfoTooltip.Init(_workshop);
        }

        /// <summary>
        /// Leaves the reward view. The flag must be cleared before the forced Refresh, or Refresh
        /// would return early.
        /// </summary>
        public void OnClaimRewardClicked()
        {
            if (!_isClaimRewardStateActive)
            {
                return;
            }

            _isClaimRewardStateActive = false;
            
            Refresh(_currentCraftElement, true);
        }
        

        /// <summary>
        /// Describes only the first resource value and the first piece pack, so both lists must be
        /// non-empty.
        /// </summary>
        private void PrepareRequiredResourcesTooltipHandler(ICraftRequiredResourcesTooltip tooltip)
        {
            ResourceValue resource = _currentCraftElement.CraftResources.ValuesList[0];
            var resourceDescription = DataHelper.GetResourceDescription(resource.Type);
            var resourceName = Localization.Get(resourceDescription.Name);
            var resourceIcon = Main.Instance.SpriteStorages.ResourceIcons
                .GetGameResourceSprite(resourceDescription.Type);
            tooltip.SetResourcesTitle(resourceName, resourceIcon);
            tooltip.SetResourcesDescription(Localization.Get(resourceDescription.Description));

            PiecePack piecePack = _currentCraftElement.CraftPiecesList[0];
            var craftPiece = DataHelper.Craft.GetCraftPiece(piecePack.CraftPieceId);
            // Wraps the piece name in a rich-text color tag that uses the rarity's color as an
            // RGBA hex string.
            var pieceName = $@"<color=#{ColorUtility.ToHtmlStringRGBA(RarityColors.TextOnWhiteBg[craftPiece.Rarity])
                }>{Localization.Get(craftPiece.Name)}</color>";
            var pieceIcon = Main.Instance.ResourcesManager.Icons.Get(craftPiece.Icon);
            tooltip.SetCraftPiecesTitle(pieceName, pieceIcon);
            tooltip.SetCraftPiecesDescription(Localization.Get(craftPiece.HowToGetDescription));
        }

        public override DialogBackgroundType GetShadowBackgroundType()
        {
            return DialogBackgroundType.Transparent;
        }

        public override bool ShouldCloseChat()
        {
            return true;
        }

        /// <summary>
        /// Ignored while a force-craft response is pending, so the dialog cannot be closed
        /// mid-request.
        /// </summary>
        public void TryHide()
        {
            if (!_waitingResponseForceCraft)
            {
                Hide(false);
            }
        }

        /// <summary>
        /// Modal only while waiting for the force-craft response, matching the guard in TryHide.
        /// </summary>
        public override bool IsModal()
        {
            return _waitingResponseForceCraft;
        }

        public override bool ShouldBeClosedByClickOutside()
        {
            return false;
        }
    }
}
