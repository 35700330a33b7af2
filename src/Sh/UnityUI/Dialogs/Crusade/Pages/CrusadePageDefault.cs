/*
 * Default crusade page showing the start button, price, reset countdown and free-attempt label,
 * all redrawn from the session's crusade manager when the page is enabled and whenever the
 * manager's short state updates or expires. StartCrusade skips the price check when a promo is
 * active or no price is set; otherwise it checks resources from the location context. The
 * create-squad dialog then opens either directly or through the checker's continuation.
 * Subscriptions are tied to enable and disable, so a hidden page receives no updates.
 */
using Sh.Crusade;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Crusade.CreateSquad;
using Sh.UnityUI.Dialogs.Tourney;
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable SH002

namespace Sh.UnityUI.Dialogs.Crusade.Pages
{
  public class CrusadePageDefault : SlidingDialogPage
  {
    [SerializeField] private Text _buttonLabel;
    [SerializeField] private PriceView _priceView;
    [SerializeField] private GameObject _throbber;
    [SerializeField] private Button _startCrusadeButton;
    [SerializeField] private GameObject _freeAttemptLabel;
    [SerializeField] private Timer _resetTimer;
    [SerializeField] private Image _chestIcon;
    
    private void Awake()
    {
      _chestIcon.sprite = Main.Instance.ResourcesManager.Icons.Get("chestGradeOctopus");
    }
    
    private void OnEnable()
    {
      Main.Instance.Session.CrusadeManager.ShortStateUpdated += UpdateView;
      Main.Instance.Session.CrusadeManager.ShortStateExpired += UpdateView;
      UpdateView();
    }

    private void OnDisable()
    {
      Main.Instance.Session.CrusadeManager.ShortStateUpdated -= UpdateView;
      Main.Instance.Session.CrusadeManager.ShortStateExpired -= UpdateView;
    }

    private void UpdateView()
    {
      var crusadeManager = Main.Instance.Session.CrusadeManager;
      // Time remaining until the crusade resets; the same value drives the countdown timer.
      var timeLeft = crusadeManager.ResetTime - GameTime.ServerTime;
      _resetTimer.Init(timeLeft, FormatSeconds);

      // At or past the reset time the button is disabled and a throbber replaces the label and
      // price; the next state event redraws the page.
      if (timeLeft <= 0)
      {
        _buttonLabel.gameObject.SetActive(false);
        _priceView.gameObject.SetActive(false);
        _throbber.SetActive(true);
        _startCrusadeButton.interactable = false;
      }
      else
      {
        _buttonLabel.gameObject.SetActive(true);
        _priceView.gameObject.SetActive(true);
        _throbber.SetActive(false);
        _startCrusadeButton.interactable = true;
        var cost = crusadeManager.Price;
        // A promo or a missing price is displayed as a price of 0 diamonds, matching the condition
        // under which StartCrusade skips the check.
        if (crusadeManager.IsPromoAvailable || cost == null)
        {
          _priceView.Init(ResourceType.DIAMOND, 0, true, true, false);
        }
        else
        {
          _priceView.Init(cost.Type, cost.Value, true, true, false);
        }
      }
      // Shown only when no promo is active and the manager reports that the attempt can be free.
      _freeAttemptLabel.SetActive(!crusadeManager.IsPromoAvailable && crusadeManager.AttemptCanBeFree());
    }

    private string FormatSeconds(int seconds)
    {
      // Once the timer reaches zero it shows the wait text instead of a time.
      return seconds > 0 ? DateUtils.FormatSeconds(seconds, 2) : Localization.Get("LID.TourneyScreen.Wait");
    }

    public void StartCrusade()
    {
      var crusadeManager = Main.Instance.Session.CrusadeManager;
      var cost = crusadeManager.Price;
      if (crusadeManager.IsPromoAvailable || cost == null)
      {
        ShowCreateCrusadeSquadDialog();
        return;
      }

      var resources = new ResourcesCollection(cost.Type, cost.Value);
      var checkerCase = Checkers.CheckerCaseFactory.CreateForHasEnoughResources(LocationResourcesContext.Instance, resources);
      // The create-squad dialog is passed as the checker's continuation, so it can still open
      // after the checker's dialog resolves a shortfall; when the check passes it is opened below
      // instead.
      if (!Checkers.ComplexChecker.CheckAndShowDialog(checkerCase, ShowCreateCrusadeSquadDialog))
      {
        return;
      }

      ShowCreateCrusadeSquadDialog();
    }

    private void ShowCreateCrusadeSquadDialog()
    {
      var dialog = Main.Instance.GuiManager.ShowDialog<CreateCrusadeSquadDialog>();
      dialog.Init();
    }

    public void OnPremiumClicked()
    {
      var premiumShopPurchase = DataHelper.Shop.GetPremiumShopGoodEntity();
      // If there is no premium shop good, the click does nothing.
      premiumShopPurchase?.TryPurchase();
    }

    public GameObject GetStartButton()
    {
      return _startCrusadeButton.gameObject;
    }

    public override string GetCaption()
    {
      return Localization.Get("LID.Crusade.GemstoneCove");
    }

    public override bool HasInfoButton()
    {
      return true;
    }

    public override void HandleInfoButton(GameObject buttonObject)
    {
      // The tooltip is placed at the info button's world position and owned by the enclosing GUI.
      var tooltip = Main.Instance.GuiManager.ShowTooltip<UnityUI.Dialogs.Tourney.SimpleTooltipWithHeaderLeftAligned>(
        GetComponentInParent<GuiBase>(), buttonObject.transform.position);

      tooltip.Init(Localization.Get("LID.Crusade.MainTooltip.Title"), Localization.Get("LID.Crusade.MainTooltip.Description"));
    }

    public override bool HasBackButton()
    {
      return false;
    }

    public override void HandleBackButton()
    {
    }
  }
}
