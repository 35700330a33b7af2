/*
 * Shows one constellation map item as a clickable icon and takes every display value from an
 * IDataProvider. Init disposes any earlier provider, subscribes FullRefresh to the new provider's
 * Changed event and draws once. FullRefresh redraws everything from scratch: button state, icon,
 * upgrade mark placement, progress fill, decoration sets, scale and icon tint. The slot owns its
 * provider and disposes it when re-initialised or destroyed. Two providers are defined here: a
 * fixed placeholder for future talents, and one that wraps a real item and its dialog controller
 * and opens the upgrade or info dialog on click.
 */
using System;
using System.Linq;
using JetBrains.Annotations;
using Sh.Heroes.SkillTree;
using Sh.Restrictions.Context;
using static Sh.Settings.ConstellationMapView.Types;
using Sh.UI;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;
using Sh.UnityUI.Dialogs.Heroes.Upgrade;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Heroes.Slots
{
    public class HeroConstellationMapItemSlot : MonoBehaviour
    {
        [SerializeField]
        private Image _icon;
        
        [SerializeField]
        private GameObject _canUpgradeMark;
        
        /// <summary>
        /// Upgrade mark anchors, chosen in FullRefresh: the talent position when the provider has
        /// no big icon, otherwise the unique-relic or relic position depending on
        /// HasUniqueProgressBarImage.
        /// </summary>
        [SerializeField]
        private Vector2 _canUpgradeMarkPositionTalent;
        
        [SerializeField]
        private Vector2 _canUpgradeMarkPositionRelic;

        [SerializeField]
        private Vector2 _canUpgradeMarkPositionUniqueRelic;

        [SerializeField]
        private GameObject _progressGameObject;

        /// <summary>
        /// Every image here gets the same fill amount from GetProgress.
        /// </summary>
        [SerializeField]
        private Image[] _progressImages;

        /// <summary>
        /// This set and the default set are switched in opposite ways, so exactly one of them is
        /// visible after a refresh.
        /// </summary>
        [SerializeField]
        private GameObject[] _uniqueTalentGameObjects;

        [SerializeField]
        private GameObject[] _defaultTalentGameObjects;
        
        [SerializeField]
        private Button _mainButton;

        private IDataProvider _dataProvider;
        
        /// <summary>
        /// Applied to both the icon and the progress object, so relics draw at full size and
        /// talents at 0.65 of it.
        /// </summary>
        private const float RelicScale = 1f;
        private const float TalentScale = 0.65f;

        /// <summary>
        /// Clear runs first so that a reused slot disposes its previous provider before taking
        /// ownership of the new one.
        /// </summary>
        public void Init(IDataProvider dataProvider)
        {
            Clear();
            _dataProvider = dataProvider;
            // Provider updates such as level or can-upgrade changes redraw the slot through this
            // subscription.
            _dataProvider.Changed += FullRefresh;

            FullRefresh();
        }

        /// <summary>
        /// Asks the provider for every value on each call and keeps no cached state, so it can run
        /// any number of times after Init.
        /// </summary>
        private void FullRefresh()
        {
            _mainButton.enabled = _dataProvider.IsClickable();
            _dataProvider.GetIconApplier().Apply(_icon, IconApplierOptions.Default.UseAutoThrobber().SetImmediatelyLoadFromBytes());
            if (_dataProvider.ShouldShowCanUpgradeMark())
            {
                // Big icon and unique image picks the unique-relic position, big icon alone picks
                // the relic position, and no big icon picks the talent position.
                Vector2 canUpgradeMarkPosition = _dataProvider.HasBigIconAndProgressBar()
                    ? _dataProvider.HasUniqueProgressBarImage()
                        ? _canUpgradeMarkPositionUniqueRelic
                        : _canUpgradeMarkPositionRelic
                    : _canUpgradeMarkPositionTalent;

                _canUpgradeMark.GetComponent<RectTransform>().anchoredPosition = canUpgradeMarkPosition;
                _canUpgradeMark.SetActive(true);
            }
            else
            {
                _canUpgradeMark.SetActive(false);
            }

            if (_dataProvider.ShouldShowProgress())
            {
                foreach (Image progressImage in _progressImages)
                {
                    // GetProgress is queried only when ShouldShowProgress is true, so providers
                    // that hide progress are never asked for a value.
                    progressImage.fillAmount = _dataProvider.GetProgress();
                }
                
                _progressGameObject.SetActive(true);
            }
            else
            {
                _progressGameObject.SetActive(false);
            }

            foreach (GameObject uniqueTalentGameObject in _uniqueTalentGameObjects)
            {
                uniqueTalentGameObject.SetActive(_dataProvider.HasUniqueProgressBarImage());
            }

            foreach (GameObject defaultTalentGameObject in _defaultTalentGameObjects)
            {
                defaultTalentGameObject.SetActive(!_dataProvider.HasUniqueProgressBarImage());
            }
            
            // For example, a talent with no big icon gets scale 0.65 on all three axes for both
            // the icon and the progress object.
            float scale = _dataProvider.HasBigIconAndProgressBar() ? RelicScale : TalentScale;
            Vector3 scaleVector = new Vector3(scale, scale, scale);
            _icon.transform.localScale = scaleVector;
            _progressGameObject.transform.localScale = scaleVector;
            
            // Runs after the icon applier so the tint chosen by GetIconType is applied to the icon
            // just set.
            HeroGuiHelper.ApplyIconType(_icon, _dataProvider.GetIconType());
        }

        protected void OnDestroy()
        {
            Clear();
        }

        /// <summary>
        /// The null check makes repeated calls and the first Init, when no provider exists yet, do
        /// nothing.
        /// </summary>
        private void Clear()
        {
            if (_dataProvider == null)
            {
                return;
            }
            
            _dataProvider.Dispose();
            _dataProvider = null;
        }
        
        /// <summary>
        /// Rechecks IsClickable because the button's enabled state is only updated on the last
        /// refresh.
        /// </summary>
        [CalledFromUnity]
        public void OnClick()
        {
            if (_dataProvider.IsClickable())
            {
                _dataProvider.OnClick();
            }
        }

        /// <summary>
        /// Contract the slot reads from; implementations raise Changed whenever the slot should
        /// call FullRefresh again.
        /// </summary>
        public interface IDataProvider
        {
            event Action Changed;
            IIconApplier GetIconApplier();
            void Dispose();
            bool IsClickable();
            void OnClick();
            bool ShouldShowCanUpgradeMark();
            bool ShouldShowProgress();
            float GetProgress();
            HeroGuiHelper.IconType GetIconType();
            bool HasBigIconAndProgressBar();
            bool HasUniqueProgressBarImage();
        }
    }
    
    /// <summary>
    /// Placeholder provider for talents that are not available yet: it gives fixed answers and only
    /// shows a coming-soon message when clicked.
    /// </summary>
    public class HeroConstellationsMapFutureSlotDataProvider : HeroConstellationMapItemSlot.IDataProvider
    {
        private readonly FutureTalent _data;

        public HeroConstellationsMapFutureSlotDataProvider(FutureTalent data)
        {
            _data = data;
        }

        public event Action Changed;
        
        public IIconApplier GetIconApplier()
        {
            // Builds a new applier from the talent's icon on every call.
            return new DynamicIconApplier(_data.Icon);
        }

        /// <summary>
        /// Nothing to release, since this provider subscribes to nothing.
        /// </summary>
        public void Dispose()
        {
        }

        public bool IsClickable()
        {
            return true;
        }
        
        public void OnClick()
        {
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Hero.ComingSoon"));
        }

        public bool ShouldShowCanUpgradeMark()
        {
            return false;
        }

        public bool ShouldShowProgress()
        {
            return false;
        }

        /// <summary>
        /// The slot never calls this, because ShouldShowProgress returns false here; if it is
        /// called anyway, it logs an error and reports zero.
        /// </summary>
        public float GetProgress()
        {
            Logger.Error("FutureConstellationItemDataProvider.OnClick should not be called");
            return 0;
        }

        public HeroGuiHelper.IconType GetIconType()
        {
            return HeroGuiHelper.IconType.Disabled;
        }

        public bool HasBigIconAndProgressBar()
        {
            // Relics get the big icon, the full scale and a relic position for the upgrade mark.
            return _data.IsRelic;
        }

        public bool HasUniqueProgressBarImage()
        {
            return false;
        }
    }
    
    /// <summary>
    /// Provider for a real constellation item. It turns level changes and can-upgrade changes into
    /// Changed, and on click opens the upgrade dialog or the info dialog depending on whether the
    /// controller is mutable.
    /// </summary>
    public class HeroConstellationsMapSlotDataProvider : HeroConstellationMapItemSlot.IDataProvider
    {
        private readonly HeroMainDialog.IHeroDialogController _controller;
        private readonly IHeroConstellationItem _item;

        /// <summary>
        /// Created only for a mutable controller; it stays null otherwise, which is why Dispose
        /// uses a null-conditional call.
        /// </summary>
        [CanBeNull]
        private readonly IDisposableListener _canUpgradeListener;


        public HeroConstellationsMapSlotDataProvider(IHeroConstellationItem item, HeroMainDialog.IHeroDialogController controller)
        {
            _item = item;
            _controller = controller;
            // Dispose removes this handler again, so the slot must dispose the provider to stop it
            // from receiving level changes.
            _item.LevelChanged += CallChangedEvent;

            if (_controller.IsMutable())
            {
                _canUpgradeListener = _controller.GetMutablePart().CreateCanUpgradeListenerForItem(item, OnCanUpgradeChanged);
            }
        }

        public event Action Changed;

        /// <summary>
        /// Can-upgrade changes cause a redraw only while the item still has a next level.
        /// </summary>
        private void OnCanUpgradeChanged()
        {
            if (_item.HasNextLevel())
            {
                CallChangedEvent();
            }
        }

        private void CallChangedEvent()
        {
            Changed?.Invoke();
        }

        public IIconApplier GetIconApplier()
        {
            return _item.GetIconApplier();
        }

        public void Dispose()
        {
            _item.LevelChanged -= CallChangedEvent;
            _canUpgradeListener?.Dispose();
        }

        public bool IsClickable()
        {
            return true;
        }
        
        /// <summary>
        /// A mutable controller gets the upgrade dialog with a fresh view model, while a read-only
        /// one gets the info dialog.
        /// </summary>
        public void OnClick()
        {
            if (_controller.IsMutable())
            {
                var viewModel = new HeroConstellationItemUpgradeDialogViewModel(_item, _controller);
                Main.Instance.GuiManager.ShowDialog<HeroConstellationItemUpgradeDialog>().Init(viewModel);
            }
            else
            {
                HeroConstellationItemInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<HeroConstellationItemInfoDialog>();
                dialog.InitNormal(_item, _controller, true);
            }
        }

        /// <summary>
        /// The mark needs both a mutable controller and a successful CanUpgradeItem check from the
        /// manipulator.
        /// </summary>
        public bool ShouldShowCanUpgradeMark()
        {
            return _controller.IsMutable() && _controller.GetManipulator().CanUpgradeItem(_item.GetId()).Success;
        }

        /// <summary>
        /// A levelled item shows progress in every case, while a level 0 item shows it only when
        /// the controller is mutable and the next level passes its restrictions.
        /// </summary>
        public bool ShouldShowProgress()
        {
            if (_item.GetCurrentLevel() > 0)
            {
                return true;
            }
            
            return _controller.IsMutable() && CanUpgradeByRestrictions();
        }

        public float GetProgress()
        {
            return _item.GetLevelProgress();
        }

        /// <summary>
        /// Example with level 0, constellation level 2 and required school level 3: the result is
        /// Disabled. With school level 3 met, a talent gets Transparent, and a relic gets
        /// Transparent or Disabled depending on CanUpgradeByRestrictions.
        /// </summary>
        public HeroGuiHelper.IconType GetIconType()
        {
            if (_item.GetCurrentLevel() > 0)
            {
                return HeroGuiHelper.IconType.Default;
            }

            if (!CanUnlockFirstLevelBySchoolLevel())
            {
                return HeroGuiHelper.IconType.Disabled;
            }

            if (!_item.IsRelic())
            {
                return HeroGuiHelper.IconType.Transparent;
            }
            
            return CanUpgradeByRestrictions() ? HeroGuiHelper.IconType.Transparent : HeroGuiHelper.IconType.Disabled;
        }

        /// <summary>
        /// A mutable controller checks the restrictions of level current + 1 in the simple context.
        /// Otherwise every item required for the first grade must have a level above 0, and an
        /// empty requirement list passes.
        /// </summary>
        private bool CanUpgradeByRestrictions()
        {
            if (_controller.IsMutable())
            {
                return _item.GetRestrictionsForLevel(_item.GetCurrentLevel() + 1).Check(RestrictionContext.Simple);
            }

            return _item.GetRequiredItemsForFirstGrade().All(item => item.GetCurrentLevel() > 0);
        }

        public bool HasBigIconAndProgressBar()
        {
            return _item.IsRelic();
        }

        public bool HasUniqueProgressBarImage()
        {
            return _item.IsActiveBattleTalent();
        }

        /// <summary>
        /// Compares the level of the item's constellation with the school level the item needs for
        /// its first grade.
        /// </summary>
        private bool CanUnlockFirstLevelBySchoolLevel()
        {
            return _item.GetConstellation().GetLevel() >= _item.GetRequiredSchoolLevelForFirstGrade();
        }
    }
}
