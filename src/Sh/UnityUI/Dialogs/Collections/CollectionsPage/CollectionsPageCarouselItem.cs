using System.Collections.Generic;
using System.Linq;
using Sh.Collections;
using Sh.Collections.Data;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs.Components.Scrolls;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Collections.CollectionsPage
{
	/// <summary>
	/// One collection on the collections page, with the set manager it belongs to. The first
	/// collection of a group also carries the group's header.
	/// </summary>
	public class CollectionsPageCarouselItemData
	{
		public CollectionsPageCarouselItemData(ICollectionSetManager manager, CardsCollection collection, bool isFirstInGroup)
		{
			Manager = manager;
			Collection = collection;
			IsFirstInGroup = isFirstInGroup;
		}

		public ICollectionSetManager Manager { get; private set; }

		public CardsCollection Collection { get; private set; }

		public bool IsFirstInGroup { get; private set; }

		public bool IsReadyToHarvest()
		{
			return Manager.GetProgress().IsCollectionReadyToHarvest(Collection.Id);
		}

		/// <summary>
		/// The small collectors-pass mark shown next to the pass's extra reward.
		/// </summary>
		public IIconApplier GetSmallIconApplier()
		{
			var pass = Manager.Data.CollectorPass;
			return new DynamicIconApplier(pass != null ? pass.SmallIcon : string.Empty);
		}
	}

	/// <summary>
	/// A collection's row: the group header (first row of a group only), the collection's name, its
	/// cards and the harvest button, which is live once every card is collected.
	/// </summary>
	public class CollectionsPageCarouselItem : MonoBehaviour, ScrollHelper.IItem<CollectionsPageCarouselItemData>
	{
		[SerializeField] private GameObject _groupHeader;
		[SerializeField] private Text _groupNameLabel;
		[SerializeField] private Image _groupBackground;
		[SerializeField] private Text _nameLabel;
		[SerializeField] private RectTransform _cardsContainer;
		[SerializeField] private CollectionCardSlot _cardPrefab;
		[SerializeField] private Button _harvestButton;
		[SerializeField] private float _rowHeight = 220f;
		[SerializeField] private float _groupHeaderHeight = 60f;

		private readonly List<CollectionCardSlot> _cards = new List<CollectionCardSlot>();
		private CollectionsPageCarouselItemData _data;

		public void Init(CollectionsPageCarouselItemData data)
		{
			_data = data;
			CollectionGroup group = data.Collection.Group;
			if (_groupHeader != null)
			{
				_groupHeader.SetActive(data.IsFirstInGroup && group != null);
			}
			if (data.IsFirstInGroup && group != null)
			{
				if (_groupNameLabel != null)
				{
					_groupNameLabel.text = group.GetLocalizedName();
					_groupNameLabel.color = group.GetTextColor();
				}
				if (_groupBackground != null)
				{
					_groupBackground.color = group.GetBackgroundColor();
				}
			}
			_nameLabel.text = data.Collection.GetLocalizedName();

			foreach (var card in _cards)
			{
				Destroy(card.gameObject);
			}
			_cards.Clear();
			foreach (var card in data.Collection.GetCards())
			{
				CollectionCardSlot slot = Instantiate(_cardPrefab, _cardsContainer, false);
				slot.InitWithManager(data.Manager, card);
				_cards.Add(slot);
			}
			_harvestButton.interactable = data.IsReadyToHarvest();
		}

		public float GetSize(CollectionsPageCarouselItemData data)
		{
			return data.IsFirstInGroup ? _rowHeight + _groupHeaderHeight : _rowHeight;
		}

		public void OnHarvestClick()
		{
			if (_data != null && _data.IsReadyToHarvest())
			{
				_harvestButton.interactable = false;
				_data.Manager.GetProgress().CollectRewardsForCollection(_data.Collection.Id);
			}
		}
	}
}
