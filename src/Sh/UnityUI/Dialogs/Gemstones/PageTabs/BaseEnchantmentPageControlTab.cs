/*
 * A single tab button that carries a serialized value. Clicking it raises OnClick with that value,
 * and SetActive shows exactly one of the two serialized state objects.
 */
using System;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Gemstones.PageTabs
{
public abstract class BaseEnchantmentPageControlTab<T> : MonoBehaviour
{
    [SerializeField]
    GameObject _activeState;

    [SerializeField]
    GameObject _notActiveState;

    [SerializeField]
    T _type;

    public event Action<T> OnClick;

    public T Type
    {
        get { return _type; }
    }

    /// <summary>
    /// Subclasses decide what counts as a match; the page control relies on this to pick which tab
    /// is drawn active.
    /// </summary>
    public abstract bool Equals(T type);

    public void SetActive(bool isActive)
    {
        _activeState.SetActive(isActive);
        _notActiveState.SetActive(!isActive);
    }

    public void OnButtonClick()
    {
        if (OnClick != null)
        {
            OnClick(_type);
        }
    }

    public T GetTabType()
    {
        return _type;
    }
}
}
