/*
 * Explains how a locked trophy pedestal is unlocked and offers the matching action. Init reads the
 * pedestal's settings by id and picks the text, along with the premium button or the Facebook
 * block, from the unlock type. For the Facebook type it also stores the diamond price that the buy
 * action uses later. Buying checks the diamond balance, then deducts the price locally, sends the
 * purchase command and opens the pedestal in the trophy manager.
 */
using System;
using System.Linq;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using Sh.ServerInteraction.Commands;
using UnityEngine;
using UnityEngine.UI;
using Sh.Checkers;
using Sh.Settings;
using static Sh.Settings.Resources;
using static Sh.Settings.Resources.Types;
using Sh.Shop;
using Sh.Trophy;

namespace Sh.UnityUI.Dialogs.Trophy
{
  public class TrophyPlacementTooltip : BaseTooltip
  {
    [SerializeField]
    private Text _text;
    [SerializeField]
    private GameObject _premiumButton;
    [SerializeField]
    private GameObject _facebookBlock;
    [SerializeField]
    private Text _priceLabel;

    private int _trophyPedestalId;
    private int _buyPrice;

    public void Init(int trophyPedestalId)
    {
      _trophyPedestalId = trophyPedestalId;
      var pedestal = DataHelper.Trophy.GetPedestalById(_trophyPedestalId);

      // A pedestal without an unlock type has nothing to explain, so the tooltip closes before any
      // text or button is set.
      if (!pedestal.HasUnlockType)
      {
        Hide();
        return;
      }

      switch (pedestal.UnlockType)
      {
      case Sh.Settings.Pedestal.Types.PedestalUnlockType.THRONE_ROOM_LEVEL:
        {
          var roomExistingGradeRestriction = pedestal.RestrictionsList.FirstOrDefault(r => r.Type == Sh.Settings.Restriction.Types.Type.ROOM_EXISTING_GRADE);
          // Grade 1 is shown when no room-grade restriction is configured.
          int gradeNumber = 1;
          if (roomExistingGradeRestriction != null)
          {
            RoomExistingGradeRestriction extension = roomExistingGradeRestriction.GetExtension(RoomExistingGradeRestriction.Ext);
            gradeNumber = extension.Grade;
          }
          _text.text = Localization.Get("LID.TrophyTooltip.UnlockByThroneRoomLevel", gradeNumber);
          break;
        }

      case Sh.Settings.Pedestal.Types.PedestalUnlockType.FACEBOOK_POST_OR_PURCHASE:  
        // When no diamond price is configured the label stays empty and _buyPrice keeps its
        // earlier value.
        _priceLabel.text = string.Empty;
        if (pedestal.HasBuyPrice)
        {
          ResourceValue buyPriceResource = pedestal.BuyPrice.ValuesList.FirstOrDefault(v => v.Type == ResourceType.DIAMOND);
          if (buyPriceResource != null)
          {
            _buyPrice = buyPriceResource.Value;
            _priceLabel.text = _buyPrice.ToString();
          }
        }

        _text.text = Localization.Get("LID.TrophyTooltip.UnlockByFacebook");
        break;

      case Sh.Settings.Pedestal.Types.PedestalUnlockType.PURCHASE_PREMIUM:
        _text.text = Localization.Get("LID.TrophyTooltip.UnlockByPremium");
        break;
      }

      // Each flag is checked separately, so an unlock type other than these two hides both the
      // button and the block.
      _premiumButton.SetActive(pedestal.UnlockType == Sh.Settings.Pedestal.Types.PedestalUnlockType.PURCHASE_PREMIUM);
      _facebookBlock.SetActive(pedestal.UnlockType == Sh.Settings.Pedestal.Types.PedestalUnlockType.FACEBOOK_POST_OR_PURCHASE);
    }

    public void OnPremiumClick()
    {
      PremiumGoodEntity entity = DataHelper.Shop.GetPremiumShopGoodEntity();
      if (entity != null)
      {
        entity.TryPurchase();
      }
      // The tooltip closes whether or not a premium shop entry exists.
      Hide();
    } 

    public void OnFacebookClick()
    {
      Main.Instance.GuiManager.CloseActiveDialogs();
      var profileDialog = Main.Instance.GuiManager.ShowDialog<ProfileDialog>();
      // Opens the profile dialog for the player's own Game.Id after closing every active dialog.
      profileDialog.Init(Game.Id, null, null);
    }

    public void OnBuyPedestalClick()
    {
      TryBuyPedestal();
      Hide();
    }

    private void TryBuyPedestal()
    {
      ResourcesCollection buyCollection = new ResourcesCollection(ResourceType.DIAMOND, _buyPrice);

      var complexCheckerCase = CheckerCaseFactory.CreateForHasEnoughResources(buyCollection, null);
      // When diamonds are short, the checker shows its dialog and is given this method as the
      // action to call again, and the purchase stops here.
      if (!ComplexChecker.CheckAndShowDialog(complexCheckerCase, TryBuyPedestal))
      {
        return;
      }

      // Negating the collection turns the price into a deduction from the local balance, made
      // before the command is sent and the pedestal is opened.
      Game.Instance.Location.OurResources.DeltaResources(new ResourcesCollection(ResourceType.DIAMOND, _buyPrice).Invert());
      TrophiesCommand.SendBuyTrophyPedestal(_trophyPedestalId);
      Game.Instance.Location.TrophyManager.ForceOpenPedestal(_trophyPedestalId);
    }
  }
}
