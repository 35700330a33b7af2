/*
 * Info dialog that shows one reward or shop good described by an IResourceInfoProvider and offers
 * hooks for purchase, clan distribution and custom bottom content. Awake creates the buy button
 * once. Init stores the provider and fills name, description, icon, count, tint and icon
 * background, then hides every bottom part. Init must run before SetIconBackground,
 * CreateCustomDescriptionElements or OnShareClick, which read the stored provider. Callers then
 * reveal the bottom parts they need through SetCustomButton, SetCustomBottomMessage,
 * ShowPurchaseButton, CreateDistributeClanRewardContent or SetCustomContent.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Settings;
using Sh.UI;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class RandomResourcesInfoDialog : BaseDialog, IPurchaseInfoDialog, IDistributeClanRewardInfoDialog, IDialogWithBottomContent
	{
		#region UI-fields
		
		[SerializeField]
		private Text _resourcesNameLabel;
		[SerializeField]
		private Image _resourceImage;
		[SerializeField]
		private Text _resourcesValueLabel;
		[SerializeField]
		private Text _resourceDescriptionLabel;
		[SerializeField]
		private Text _obtainFromDescriptionLabel;
		[SerializeField]
		private Image _backgroundImage;
		[SerializeField]
		private VerticalLayoutGroup _bottomBlock;
		[SerializeField]
		private RectTransform _buyButtonHolder;
		[SerializeField]
		private GameObject _youGetDescriptionLabel;
		[SerializeField]
		private LayoutGroup _shortDescriptionLayout;
		[SerializeField]
		private DistributeClanRewardInfoContent _distributeClanRewardContentPrefab;
		[SerializeField]
		private RectTransform _distributeClanRewardTransform;
		[SerializeField]
		private Text _youGetLabel;
		[SerializeField]
		private Text _bottomMessage;
		[SerializeField]
		private GameObject _shareButton;
		[SerializeField]
		private RectTransform _customContentHolder;
		[SerializeField]
		private RectTransform _customDescriptionElementsContainer;
		[SerializeField]
		private LabelWithIcon _labelWithIconPrefab;
		[SerializeField]
		private RectTransform _convexIconBackground;
		[SerializeField]
		private RectTransform _relicIconBackground;
		[SerializeField]
		private Image _relicPieceIcon;
		[SerializeField]
		private RectTransform _gradientBottom;
		[SerializeField]
		private VerticalLayoutGroup _customContentLayoutGroup;
		[SerializeField]
		private LayoutElement _customContentLayoutElementl;
		#endregion
		
		/// <summary>
		/// Created in Awake inside the buy-button holder and returned by GetPurchaseButton.
		/// SetCustomButton with clearHolder true destroys the holder's children, which include this
		/// button.
		/// </summary>
		private BuyShopGoodEntityButton _buyButton;
		/// <summary>
		/// Provider from the last Init; the share click and the custom description rows read it
		/// again later.
		/// </summary>
		private IResourceInfoProvider _info;

        #region MonoBehaviour

        /// <summary>
        /// Unity calls Awake when the object is first activated, so the buy button exists before
        /// any caller asks for it.
        /// </summary>
        protected void Awake()
        {
	        _buyButton =
		        Main.Instance.GuiFactory.CreateGuiInParent<BuyShopGoodEntityButton>(_buyButtonHolder);
        }

        #endregion
        public void Init(IResourceInfoProvider info)
        {
	        _info = info;
	        _resourcesNameLabel.text = info.GetLocalizedName();
	        _resourceDescriptionLabel.text = info.GetLocalizedDescription();
	        info.GetIcon().Apply(_resourceImage);
	        // Keeps the sprite's proportions inside the image rect instead of stretching it.
	        _resourceImage.preserveAspect = true;

	        if (info.IsChangeColorNeeded())
	        {
		        _backgroundImage.color = info.GetColor();
	        }

	        // Providers that replace the "you get" text write their own text into the label;
	        // others leave the prefab text.
	        if (info.NeedReplaceGetDescription())
	        {
		        _youGetLabel.text = info.YouGetDescription();
	        }

	        var scale = info.GetIconScale();
	        // The scale is the same on all three axes, so 1.25 enlarges the icon by a quarter.
	        _resourceImage.transform.localScale = new Vector3(scale,scale,scale);
	        
	        // Hidden by default. It is shown only when the provider does not replace the "you get"
	        // text and gives a non-empty second row; in that case the main description also takes
	        // the "you get" label's colour.
	        _obtainFromDescriptionLabel.gameObject.SetActive(false);
	        if (!_info.NeedReplaceGetDescription() && !string.IsNullOrEmpty(info.GetSecondRowLocalizedDescription()))
	        {
		        _obtainFromDescriptionLabel.gameObject.SetActive(true);
		        _obtainFromDescriptionLabel.text = info.GetSecondRowLocalizedDescription();
		        _resourceDescriptionLabel.color = _youGetLabel.color;
	        }
	        
	        var count = info.GetFormattedCount();
	        // Without a valuable count, the count label is hidden and the "you get" label's
	        // visibility follows NeedReplaceGetDescription.
	        if (info.HasValuableCount())
	        {
		        _resourcesValueLabel.text = count;
	        }
	        else
	        {
		        var hasYouGetDescription = _info.NeedReplaceGetDescription();
		        _resourcesValueLabel.gameObject.SetActive(false);
		        _youGetLabel.gameObject.SetActive(hasYouGetDescription);
	        }


	        // The relic piece icon is set here and set again in SetIconBackground for relic
	        // pieces.
	        _relicPieceIcon.gameObject.SetActive(info.GetSlotBackResource() == SlotBackResource.RelicPiece);
	        
	        // Every bottom part starts hidden, so nothing from an earlier Init stays visible. Both
	        // icon backgrounds are hidden so that SetIconBackground can show exactly one.
	        _bottomMessage.gameObject.SetActive(false);
	        _bottomBlock.gameObject.SetActive(false);
	        _buyButtonHolder.gameObject.SetActive(false);
	        _shareButton.SetActive(info.HasShareButton());
	        _customContentHolder.gameObject.SetActive(false);
	        _convexIconBackground.gameObject.SetActive(false);
	        _relicIconBackground.gameObject.SetActive(false);
	        // A null result means no extra rows; otherwise one LabelWithIcon is created per entry.
	        var content = _info.GetCustomDescriptionContent();
	        if (content != null)
	        {
		        CreateCustomDescriptionElements(content);
	        }
	        
	        SetIconBackground();
	        _youGetLabel.gameObject.SetActive(true);
        }

        /// <summary>
        /// RelicPiece shows the relic background and piece icon. Every other value, Convex
        /// included, falls to the default branch and shows the convex background.
        /// </summary>
        private void SetIconBackground()
        {
	        var slotBackResource = _info.GetSlotBackResource();
	        switch (slotBackResource)
	        {
		        default:
			        _convexIconBackground.gameObject.SetActive(true);
			        break;
		        case SlotBackResource.RelicPiece:
			        _relicIconBackground.gameObject.SetActive(true);
			        _relicPieceIcon.gameObject.SetActive(true);
			        break;
	        }
        }
        
        /// <summary>
        /// Opens the bottom block and buy holder, then reparents the button while keeping its local
        /// layout. With clearHolder true, the holder's children are destroyed first, including the
        /// buy button from Awake; with false, the button is added next to them. The gradient
        /// reference may be unset, so it is checked for null.
        /// </summary>
        public void SetCustomButton(Transform button, bool clearHolder = true)
        {
	        button.gameObject.SetActive(true);
	        _bottomBlock.gameObject.SetActive(true);
	        _buyButtonHolder.gameObject.SetActive(true);
	        if (_gradientBottom != null)
		        _gradientBottom.gameObject.SetActive(true);
	        if (clearHolder)
	        {
		        _buyButtonHolder.transform.DestroyChildren();
	        }
	        button.SetParent(_buyButtonHolder, false);
        }

        /// <summary>
        /// Shows the bottom block with the given message text and leaves the buy holder as it is.
        /// </summary>
        public void SetCustomBottomMessage(string localizedMessage)
        {
	        _bottomBlock.gameObject.SetActive(true);
	        if (_gradientBottom != null)
		        _gradientBottom.gameObject.SetActive(true);
	        _bottomMessage.gameObject.SetActive(true);
	        _bottomMessage.text = localizedMessage;
        }

        /// <summary>
        /// Adds one LabelWithIcon per entry of the provider's custom content, in order, under the
        /// container, and keeps any rows already there.
        /// </summary>
        public void CreateCustomDescriptionElements(ReadOnlyCollection<KeyValuePair<string,IIconApplier>> contentData)
        {
	        var content = _info.GetCustomDescriptionContent();
	        foreach (var item in content)
	        {
		        var labelWithIconInstance = Instantiate(_labelWithIconPrefab, _customDescriptionElementsContainer);
		        labelWithIconInstance.Init(item.Key, item.Value);
	        }
        }

        /// <summary>
        /// Makes the buy button from Awake visible together with the bottom block; the button
        /// itself is configured through GetPurchaseButton.
        /// </summary>
        public void ShowPurchaseButton()
        {
	        _buyButtonHolder.gameObject.SetActive(true);
	        _bottomBlock.gameObject.SetActive(true);
        }
        
        public BuyShopGoodEntityButton GetPurchaseButton()
        {
	        return _buyButton;
        }

        public void HideOnPurchase()
        {
	        Hide();
        }

        /// <summary>
        /// Switches the bottom area to clan distribution: hides the "you get" label and removes the
        /// short description's top padding. It returns a new instance of the content prefab
        /// parented without keeping its world position, so each call adds another instance.
        /// </summary>
        public DistributeClanRewardInfoContent CreateDistributeClanRewardContent()
        {
	        _bottomBlock.gameObject.SetActive(true);
	        _distributeClanRewardTransform.gameObject.SetActive(true);
	        _youGetDescriptionLabel.SetActive(false);
	        _shortDescriptionLayout.padding.top = 0;
	        return Instantiate(_distributeClanRewardContentPrefab, _distributeClanRewardTransform, false);
        }

        public void HideAfterDistribute()
        {
	        Hide();
        }

        public void OnShareClick()
        {
	        _info.HandleShareClick();
        }
        
        /// <summary>
        /// Zeroes the anchored position so the dialog sits exactly at its anchor point.
        /// </summary>
        public void SetCentered()
        {
	        base.transform.rectTransform().anchoredPosition = Vector2.zero;
        }
        /// <summary>
        /// Variant of SetCustomContent that hides the gradient, lets the layout group drive child
        /// height and drops the minimum height to 0 so the holder shrinks to fit its content. The
        /// "you get" label is shown again after SetCustomContent hides it.
        /// </summary>
        public void SetCustomContentWithoutDefaultGradient(Transform content)
        {
	        _gradientBottom.gameObject.SetActive(false);
	        _customContentLayoutGroup.childControlHeight = true;
	        _customContentLayoutElementl.minHeight = 0;
	        SetCustomContent(content);
	        _youGetDescriptionLabel.SetActive(true);
        }

        /// <summary>
        /// Reparents the content into the holder while keeping its local layout, and hides the buy
        /// holder and distribution area so only the custom content shows in the bottom block.
        /// </summary>
        public void SetCustomContent(Transform content)
        {
	        _bottomBlock.gameObject.SetActive(true);
	        _customContentHolder.gameObject.SetActive(true);
	        content.SetParent(_customContentHolder.transform, false);
	        _buyButtonHolder.transform.gameObject.SetActive(false);
	        _distributeClanRewardTransform.gameObject.SetActive(false);
	        _youGetDescriptionLabel.SetActive(false);
        }
    }
}
