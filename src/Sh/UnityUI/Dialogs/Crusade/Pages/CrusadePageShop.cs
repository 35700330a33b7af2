/*
 * Shop page that fills a lazily instantiating scroll view with one category view for each
 * non-empty category of the crusade shop, taking the shop from ShopManager in Start. The back
 * button invokes the callback given to Init, when one was set.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Shop;
using Sh.UnityUI.Portal;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Crusade.Pages
{
  public class CrusadePageShop : SlidingDialogPage
  {
    [SerializeField] private LazyScrollRect _lazyScroll;
    [SerializeField] private PortalShopGoodsCategoryContent _categoryPrefab;

    private System.Action _onBackCallback;
    private CrusadeShop _shop;

    public void Init(System.Action onBackCallback)
    {
      _onBackCallback = onBackCallback;
    }

    public override string GetCaption()
    {
      return Localization.Get("LID.TourneyDialog.ShopPage.Caption");
    }
    public override bool HasInfoButton()
    {
      return false;
    }

    public override void HandleInfoButton(GameObject buttonObject)
    {
    }

    public override bool HasBackButton()
    {
      return true;
    }

    public override void HandleBackButton()
    {
      if (_onBackCallback != null)
      {
        _onBackCallback();
      }
    }

    protected void Start()
    {
      _shop = ShopManager.GetShop<CrusadeShop>();
      _lazyScroll.SetFactoryMethods(GetFactoryMethods());
    }
    
    private IEnumerable<LazyScrollRect.InstantiateAndInitElement> GetFactoryMethods()
    {
      // Each factory delegate captures its category and builds the view only when the scroll view
      // asks for that element.
      return _shop.GetWrapper().GetNotEmptyCategoriesList().Select(
        category => new LazyScrollRect.InstantiateAndInitElement(() => CreateCategoryView(category)));
    }

    private PortalShopGoodsCategoryContent CreateCategoryView(AdditionalShopCategoryWrapper data)
    {
      var content = Instantiate(_categoryPrefab);
      content.Init(data);
      return content;
    }
  }
}
