/*
 * Shows one zone marker whose sprite reflects its state and whose size eases toward the new
 * sprite's native size. Init must run before SetState, because it caches the image's RectTransform
 * used for all sizing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZonePoint : MonoBehaviour
{
    [SerializeField]
    private Image _pointImage;

    [SerializeField]
    private Sprite _next;

    [SerializeField]
    private Sprite _current;

    [SerializeField]
    private Sprite _passed;

    public int ZoneNum { get; private set; }

    private const float _timeScale = 4.0f;
    private const float _scaleDelta = 1.0f;
    private Vector2 _targetSize;
    private bool _scaleInProgress;
    private RectTransform _pointRectTransform;

    public void Init(int waveNum)
    {
        ZoneNum = waveNum;
        _pointRectTransform = _pointImage.transform as RectTransform;
    }

    public void SetState(PointState state)
    {
        switch (state)
        {
            case PointState.Next:
                _pointImage.sprite = _next;
                break;
            case PointState.Current:
                _pointImage.sprite = _current;
                break;
            case PointState.Passed:
                _pointImage.sprite = _passed;
                break;
        }
        _scaleInProgress = true;
        // Measures the native size by applying it and recording it as the target, then restores
        // the old size so Update animates from there.
        Vector2 beginSize = _pointRectTransform.sizeDelta;
        _pointImage.SetNativeSize();
        _targetSize = _pointRectTransform.sizeDelta;
        _pointRectTransform.sizeDelta = beginSize;
    }

    void Update()
    {
        if (_scaleInProgress)
        {
            if((_pointRectTransform.sizeDelta - _targetSize).magnitude > _scaleDelta)
            {
                // Lerping by deltaTime * 4 closes roughly 4/60 ≈ 0.067 of the remaining gap per
                // frame at 60 fps, which gives an easing-out motion. Once within 1 unit, the size
                // snaps to the target and scaling stops.
                _pointRectTransform.sizeDelta = Vector2.Lerp(_pointRectTransform.sizeDelta, _targetSize, Time.deltaTime * _timeScale);
            }
            else
            {
                _pointRectTransform.sizeDelta = _targetSize;
                _scaleInProgress = false;
            }
        }
    }

    public enum PointState
    {
        Next,
        Current,
        Passed
    }
}
