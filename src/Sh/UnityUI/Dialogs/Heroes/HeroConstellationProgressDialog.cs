/*
 * Shows a hero's constellations as toggle tabs and, for the selected one, a completion bar and a
 * scrolling list of its non-relic items, with a gradient hint over the list that fades out near
 * its bottom. Init stores the controller and builds one tab per constellation. Each tab reports
 * its selection through OnConstellationTabClick, which looks the constellation up by id and
 * rebuilds the page. Scroll changes go to ScrollArrow, which keeps only one fade coroutine at a
 * time working on the shared gradient alpha.
 */
using System.Collections;
using System.Linq;
using Sh.Heroes.SkillTree;
using Sh.UI;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Heroes {
  public class HeroConstellationProgressDialog : BaseDialog {
    private const float fadeStep = 0.07f;
    private const float fadeDalay = 0.02f;

    [Header("Tabs")] [SerializeField] private ToggleGroup _tabsParent;
    [SerializeField] private HeroConstellationProgressTab _tabPrefab;
    [SerializeField] private SpriteStorage _spriteStorage;
    [Header("Content")] [SerializeField] private BaseProgressBar _progressBar;
    [SerializeField] public Text _progressBarLabel;
    [SerializeField] public RectTransform _contentParent;
    [SerializeField] public HeroConstellationProgressItem _contentItemPrefab;
    [SerializeField] private CanvasGroup _moreGradientCanvasGroup;
    [SerializeField] private ScrollRect _scrollRect;

    private IHeroDialogController _controller;
    /// <summary>
    /// Starts false, so the first RefreshPage turns the hint on, without animation.
    /// </summary>
    private bool arrowVisible = false;
    /// <summary>
    /// The running fade, kept so that a new fade can stop it before starting.
    /// </summary>
    private IEnumerator _fadeAnimation;

    /// <summary>
    /// Must run before the dialog is used, because tab creation and every page refresh read the
    /// controller.
    /// </summary>
    public void Init(IHeroDialogController controller) {
      _controller = controller;
      CreateTabs();
    }

    private void CreateTabs() {
      var first = true;
      UIUtils.EnsureChildrenCountAndInitElements(_tabsParent.transform, _tabPrefab, _controller.GetHero().GetConstellations().GetConstellations(),
        (tab, constellation) => {
          tab.Init(constellation, OnConstellationTabClick, _spriteStorage);
          tab.GetToggle().group = _tabsParent;
          // Only the first tab is switched on. If that changes its state, the tab's listener calls
          // OnConstellationTabClick, which fills the page for it. The group is assigned first, so
          // the group can keep a single tab on.
          tab.GetToggle().isOn = first;
          first = false;
        });
    }

    private void OnConstellationTabClick(int id) {
      var constellation = _controller.GetHero().GetConstellations().GetConstellations().FirstOrDefault(c => c.GetId() == id);
      if (constellation != null) {
        RefreshPage(constellation);
      }
    }

    private void RefreshPage(IHeroConstellation constellation) {
      // Level 3 of max 4 gives 0.75, shown as "75%"; the bar gets the raw max and level instead.
      var progress = (float)constellation.GetLevel() / constellation.GetMaxLevel();
      
      _progressBarLabel.text = $"{Mathf.Round(progress * 100f)}%";
      _progressBar.SetProgress(constellation.GetMaxLevel(), constellation.GetLevel());
      // Old rows are destroyed before the list is rebuilt for the new constellation.
      UIUtils.DestroyChildren(_contentParent);
      var talents = constellation.GetItems().Where(c=>!c.IsRelic()).ToList();
      // LINQ OrderBy is stable, so the later sort by root id is the primary key and sort order
      // only orders items within one root.
      var data = talents.OrderBy(t => t.GetSortOrder()).OrderBy(tt=>tt.GetRootId()).ToList();
      UIUtils.EnsureChildrenCountAndInitElements(_contentParent, _contentItemPrefab, data, (view, itemData) => view.Init(itemData, _controller.IsFriendly()));
      // A y of 1 puts the list at its top, with more content below, so the hint is shown at once.
      _scrollRect.normalizedPosition = new Vector2(0f, 1f);
      ScrollArrow(true,false);
    }

    public void OnScrollChanged(Vector2 value) {
      // Within the bottom tenth of the scroll range the hint fades out; elsewhere it fades in.
      var down = value.y <= 0.1;
      ScrollArrow(!down,true);
    }

    private void ScrollArrow(bool visible, bool withAnimation) {
      // Ignoring unchanged states keeps each scroll event from restarting the fade.
      if (visible == arrowVisible) {
        return;
      }
      arrowVisible = visible;

      // Stopping the old fade first keeps two coroutines from changing the same alpha.
      if (_fadeAnimation != null) {
        StopCoroutine(_fadeAnimation);
      }

      _fadeAnimation = visible ? FadeInCaroutine(withAnimation) : FadeOutCaroutine(withAnimation);
      StartCoroutine(_fadeAnimation);
    }

    IEnumerator FadeOutCaroutine(bool withAnimation) {
      while (withAnimation && _moreGradientCanvasGroup.alpha >= 0) {
        _moreGradientCanvasGroup.alpha -= fadeStep;
        yield return new WaitForSeconds(fadeDalay);
      }

      _moreGradientCanvasGroup.alpha = 0;
      yield return null;
    }

    IEnumerator FadeInCaroutine(bool withAnimation) {
      // From 0, steps of 0.07 every 0.02 s pass 1 after 15 steps, about 0.3 s, and the value is
      // then set exactly. With no animation the loop is skipped and the value is set at once.
      while (withAnimation && _moreGradientCanvasGroup.alpha < 1) {
        _moreGradientCanvasGroup.alpha += fadeStep;
        yield return new WaitForSeconds(fadeDalay);
      }

      _moreGradientCanvasGroup.alpha = 1;
      yield return null;
    }
  }
}
