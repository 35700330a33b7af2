/*
 * Base for components that apply one look when a skin activates. On Start each provider finds a
 * skin on its own object or a parent and registers with it, so the skin can call Activate later.
 */
using Sh.Utils.Log;

using UnityEngine;

namespace Sh.UnityUI
{

public abstract class BaseSkinProvider<TSkin> : MonoBehaviour, ISkinProvider where TSkin : BaseSkin
{
    private TSkin _skin;

    protected virtual void Start()
    {
        _skin = GetComponent<TSkin>() ?? GetComponentInParent<TSkin>();

        if(_skin == null)
        {
            Logger.Warning("Skin is null. Activate SkinProvider not available!");
            return;
        }
        _skin.AddSkinProvider(this);
    }

    public abstract void Activate();
}

}
