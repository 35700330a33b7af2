/*
 * Applies a text color, and optionally an outline color, to the Text on this object when its skin
 * activates. Awake caches the Text and any existing Outline, and Activate does nothing without a
 * Text.
 */
using Sh.Utils.Log;

using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{

[RequireComponent(typeof(Text))]
public class TextSkinProvider<TSkin> : BaseSkinProvider<TSkin> where TSkin : BaseSkin
{
    [SerializeField]
    private bool _forceOutline;

    [SerializeField]
    private Color _textColor = Color.white;

    [SerializeField]
    private Color _outlineColor = Color.black;
    private Text _text;
    private Outline _outline;

    protected virtual void Awake()
    {
        _text = GetComponent<Text>();
        if(_text == null)
        {
            Logger.Warning("TextSkinProvider requires Text");
        }
        // No Outline may exist, and this is then null until Activate adds one.
        _outline = GetComponent<Outline>();
    }

    public override void Activate()
    {
        if(_text == null)
        {
            return;
        }

        _text.color = _textColor;
        // An Outline is added only when none exists and _forceOutline is set. The new component is
        // kept in the field, so later activations reuse it.
        if(_outline == null && _forceOutline)
        {
            _outline = gameObject.AddComponent<Outline>();
        }

        if(_outline != null)
        {
            _outline.effectColor = _outlineColor;
        }

    }
}

}
