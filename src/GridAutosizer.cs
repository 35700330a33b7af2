/*
 * Hides the object on start, waits for the end of the frame so its rect has a laid-out width, then
 * fits two grid columns into that width and shows the object again.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class GridAutosizer : MonoBehaviour
{
    [SerializeField] private CanvasGroup _canvasGroup;

    private void Start()
    {
        UpdateCanvasGroup();
        _canvasGroup.alpha = 0;
        StartCoroutine(Resize());
    }

    private void UpdateCanvasGroup()
    {
        if (_canvasGroup != null)
        {
            return;
        }
        _canvasGroup = GetComponent<CanvasGroup>();
        if (_canvasGroup == null)
        {
            _canvasGroup = gameObject.AddComponent<CanvasGroup>();
        }
    }

    private IEnumerator Resize()
    {
        yield return new WaitForEndOfFrame();
        var parentRectSize = gameObject.GetComponent<RectTransform>().rect.width;
        var gridLayoutGroup = gameObject.GetComponent<GridLayoutGroup>();
        // Two cells plus one gap fill the width: a width of 500 with spacing 20 gives cells 240
        // wide, and the cell height is kept.
        gridLayoutGroup.cellSize = new Vector2((parentRectSize - gridLayoutGroup.spacing.x) / 2,
            gridLayoutGroup.cellSize.y);
        _canvasGroup.alpha = 1;
    }
}
