/*
 * Applies a serialized sprite and color to the Image on this object when its skin activates. Awake
 * caches the Image before Start registers the provider, and Activate does nothing if no Image was
 * found.
 */
using Sh.Utils.Log;

using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{

[RequireComponent(typeof(Image))]
public class ImageSkinProvider<TSkin> : BaseSkinProvider<TSkin> where TSkin : BaseSkin
{
    [SerializeField]
    private Sprite _skinSprite;

    [SerializeField]
    private Color _skinColor = Color.white;
    private Image _image;

    protected virtual void Awake()
    {
        _image = GetComponent<Image>();
        if(_image == null)
        {
            Logger.Warning("ImageSkinProvider requires Image");
        }
    }

    public override void Activate()
    {
        if(_image == null)
        {
            return;
        }

        // A null sprite leaves the current sprite in place, but the color is still applied.
        if(_skinSprite != null)
        {
            _image.sprite = _skinSprite;
        }
        _image.color = _skinColor;
    }
}

}
