/*
 * Draws a row of at most seven dots for paging through the units of a UnitInfoDialog. Init must
 * run first: it stores the dialog, the count and the index, rebuilds the dots and highlights one.
 * Prev and next clicks wrap around at the ends, move the highlight and tell the dialog which unit
 * to show.
 */
using System.Collections;
using System.Collections.Generic;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
  public class SelectUnitPanel : MonoBehaviour {
    [SerializeField] private RectTransform _layout;
    [SerializeField] private LayoutElement _titleUnitUnitsLayout;
    [SerializeField] private Text _tile;
    [SerializeField] private HorizontalLayoutGroup _unitsLayout;
    [SerializeField] private SelectUnitPoint _pointPrefab;

    private UnitInfoDialog _parentDialog;
    private int _unitCount;
    private int _curIndex;
    private IList<SelectUnitPoint> _points;

    public void Init(UnitInfoDialog dialog, int unitCount, int curIndex) {
      _parentDialog = dialog;
      _unitCount = unitCount;
      _curIndex = curIndex;

      InitPoints();
      UpdateSelected();
    }

    private void InitPoints() {
      UIUtils.DestroyChildren(_unitsLayout.transform);
      _points = new List<SelectUnitPoint>();
      // The dots are capped at seven: 10 units give 7 dots, and 4 units give 4.
      int needUnitsPallets = _unitCount > 7 ? 7 : _unitCount;
      for (int i = 0; i < needUnitsPallets; i++) {
        var point = Instantiate(_pointPrefab);
        point.transform.SetParent(_unitsLayout.transform, false);
        _points.Add(point);
      }

      StartCoroutine(DelayedFixContentSize());
    }

    /// <summary>
    /// Maps the unit index onto a dot slot. Indices 0 to 3 use their own slot, the last three units
    /// slide toward the end, and any index in between stays in slot 3. With 10 units, index 8 gives
    /// deltaToEnd 1 and slot 5.
    /// </summary>
    private int GetCurrentPointIndex() {
      if (_curIndex <= 3) {
        return _curIndex;
      } else {
        int deltaToEnd = _unitCount - 1 - _curIndex;
        if (deltaToEnd < 3) {
          return _points.Count - 1 - deltaToEnd;
        } else {
          return 3;
        }
      }
    }

    private void UpdateSelected() {
      for (int i = 0; i < _points.Count; i++) {
        _points[i].SetSelected(i == GetCurrentPointIndex());
      }
    }

    private IEnumerator DelayedFixContentSize() {
      // Waits one frame so the new dots have preferred widths before the title row is sized to the
      // wider of the title and the dots.
      yield return null;
      _titleUnitUnitsLayout.minWidth = Mathf.Max(_tile.preferredWidth, _unitsLayout.preferredWidth);
    }

    public void OnPrevUnitClick() {
      if (_curIndex > 0) {
        _curIndex--;
      } else {
        // Wraps from the first unit to the last.
        _curIndex = _unitCount - 1;
      }
      UpdateSelected();
      _parentDialog.SwitchUnits(_curIndex);
    }
    
    public void OnNextUnitClick() {
      if (_curIndex < _unitCount - 1) {
        _curIndex++;
      } else {
        _curIndex = 0;
      }
      UpdateSelected();
      _parentDialog.SwitchUnits(_curIndex);
    }

    public void Center() {
      _layout.anchorMin = _layout.anchorMax = _layout.pivot = new Vector2(.5f, .5f);
      _layout.anchoredPosition = new Vector2(0, _layout.anchoredPosition.y);
    }
  }
}
