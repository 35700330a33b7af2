/*
 * Lays out an offer window on two fixed cell grids, small and big, whose child objects are the
 * cells. Callers address cells by a one-based row and column through GetCell. The reusable unit,
 * item and potential views reparent themselves into cells when they are initialised. Clear gives
 * those views back to the grid, destroys the description labels and the contents of every cell,
 * and hides the info button, so Clear should run before a new scheme is laid out. GetSizeDelta
 * gives the size of the rectangle that spans two cells.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;
using Sh.Storage;
using Sh.UI;
using Sh.Units;
using Sh.Utils.Log;
using Sh.UnityUI.Offer;
using UnityEngine;
using UnityEngine.UI;
using static Sh.Settings.OfferWindowScheme.Types;
using Sh.Utils;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Dialogs.Components;
using Sh.ResourceLoading.Icons;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Offer
{
	public class OfferSchemeGrid : MonoBehaviour
	{
		[SerializeField]
		private GridLayoutGroup _smallGrid;
		[SerializeField]
		private GridLayoutGroup _bigGrid;

		[SerializeField]
		private OfferDescriptionText _descriptionLabel;
		[SerializeField]
		private OfferUnitDescription _unitDescription;
		[SerializeField]
		private OfferStorageItem _storageItemView;
		[SerializeField]
		private OfferUnitPotentialDescription _unitPotentialDescription;

		[SerializeField]
		private GameObject _infoButton;

		readonly List<OfferDescriptionText> _currentDescriptions = new List<OfferDescriptionText>();

		private GridLayoutGroup GetSuitableGrid(CellSize cellSize)
		{
			switch (cellSize)
			{
				case CellSize.CELL_SIZE_SMALL:
					return _smallGrid;
				case CellSize.CELL_SIZE_BIG:
					return _bigGrid;
				// Any unknown size is logged and falls back to the small grid rather than failing.
				default:
					Logger.WarningFormat("[OfferSchemeGrid] Wrong CellSize type {0}", cellSize);
					return _smallGrid;
			}
		}

		public void Clear()
		{
			foreach(var description in _currentDescriptions)
			{
				description.transform.SetParent(null);
				Destroy(description.gameObject);
			}
			_currentDescriptions.Clear();

			// The reusable views may sit inside grid cells. They are moved back under this object
			// first, so the cell-clearing loops below do not reach them.
			_unitDescription.transform.SetParent(transform);
			_unitDescription.gameObject.SetActive(false);

			_storageItemView.transform.SetParent(transform);
			_storageItemView.gameObject.SetActive(false);

			_unitPotentialDescription.transform.SetParent(transform);
			_unitPotentialDescription.gameObject.SetActive(false);

			for(int i = 0; i < _smallGrid.transform.childCount; i++)
			{
				UIUtils.DestroyChildren(_smallGrid.transform.GetChild(i));
			}
			for(int i = 0; i < _bigGrid.transform.childCount; i++)
			{
				UIUtils.DestroyChildren(_bigGrid.transform.GetChild(i));
			}

			_infoButton.SetActive(false);
		}

		public RectTransform GetCell(CellSize cellSize, CellPosition position)
		{
			// Positions are one-based, and each row holds constraintCount cells. For example, Row
			// 2, Column 3 with constraintCount 4 gives index 1*4+2 = 6. Out-of-range results are
			// clamped to the first or last cell.
			int row = position.Row - 1;
			int column = position.Column - 1;
			GridLayoutGroup selectedGrid = GetSuitableGrid(cellSize);
			int childId = Mathf.Clamp(selectedGrid.constraintCount * row + column, 0,
				selectedGrid.transform.childCount - 1);
			return (RectTransform)selectedGrid.transform.GetChild(childId);
		}

		public void SetDescription(IList<TextScheme> descriptionScheme)
		{
			foreach(var textDescription in descriptionScheme)
			{
				var descriptionObj = Instantiate(_descriptionLabel);
				descriptionObj.gameObject.SetActive(true);
				descriptionObj.Init(textDescription);
				_currentDescriptions.Add(descriptionObj);
			}
		}

		/// <summary>
		/// localizedDescriptions is read by the same index, so it needs at least as many entries as
		/// descriptionScheme.
		/// </summary>
		public void SetDescription(IList<TextScheme> descriptionScheme, IList<string> localizedDescriptions)
		{
			for(int i = 0; i < descriptionScheme.Count; i++)
			{
				var descriptionObj = Instantiate(_descriptionLabel);
				descriptionObj.gameObject.SetActive(true);
				descriptionObj.Init(descriptionScheme[i], localizedDescriptions[i]);
				_currentDescriptions.Add(descriptionObj);
			}
		}

		public void SetUnitForUpgrade(Unit unit, StoredItem item, int stateEquipStatValue)
		{
			_unitDescription.gameObject.SetActive(true);
			// The unit and the item go into fixed small-grid cells, side by side.
			_unitDescription.Init(unit, stateEquipStatValue, new CellPosition(2, 1));

			_storageItemView.gameObject.SetActive(true);
			_storageItemView.Init(item, new CellPosition(3, 1));
		}

		public void SetUnitForIncreasePotential(Unit unit, int targetPotential)
		{
			_unitPotentialDescription.gameObject.SetActive(true);
			RectTransform cell = GetCell(CellSize.CELL_SIZE_SMALL, new CellPosition(3, 1));
			_unitPotentialDescription.Init(unit, targetPotential, cell);
		}

		public Vector2 GetSizeDelta(TextPlace textPlace)
		{
			RectTransform upperLeftTransform = GetCell(textPlace.Size, textPlace.UpperLeftPosition);
			RectTransform lowerRightTranform = GetCell(textPlace.Size, textPlace.LowerRightPosition);
			// Spans from the upper-left cell to the far edge of the lower-right cell. For example,
			// cells at (0,0) and (200,-100) with a lower-right size of (100,100) give (300,200).
			Vector2 sizeDelta = lowerRightTranform.anchoredPosition - upperLeftTransform.anchoredPosition;
			sizeDelta.x = Mathf.Abs(sizeDelta.x);
			sizeDelta.y = Mathf.Abs(sizeDelta.y);
			sizeDelta += lowerRightTranform.sizeDelta;
			return sizeDelta;
		}

		public void ShowInfoButton(Action<RectTransform> onClick)
		{
			_infoButton.SetActive(true);

			// Clearing the listeners first keeps repeated calls from stacking handlers; only the
			// latest callback runs.
			_infoButton.GetComponent<Button>().onClick.RemoveAllListeners();
			_infoButton.GetComponent<Button>().onClick.AddListener(() => { onClick(_infoButton.GetComponent<RectTransform>()); });
		}
	}
}
