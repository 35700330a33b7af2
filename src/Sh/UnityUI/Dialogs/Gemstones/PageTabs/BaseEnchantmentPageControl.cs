/*
 * Drives a row of tabs so that clicking one makes it current and repaints every tab. Each tab's
 * OnClick is subscribed in OnEnable and removed in OnDisable. TabClickHandler stores the clicked
 * value and calls RefreshTabs.
 */
using System;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Gemstones.PageTabs
{
public abstract class BaseEnchantmentPageControl<T, W> : MonoBehaviour where T : BaseEnchantmentPageControlTab<W>
{
    [SerializeField]
    protected T[] _tabs;

    protected W CurrentTab { get; set; }

    public abstract void Init();

    protected void RefreshTabs()
    {
        for (int i = 0; i < _tabs.Length; i++)
        {
            // A tab shows its active state when its own Equals matches CurrentTab. If several tabs
            // match, they all light up; if none match, none do.
            _tabs[i].SetActive(_tabs[i].Equals(CurrentTab));
        }
    }

    protected virtual void TabClickHandler(W tab)
    {
        CurrentTab = tab;
        RefreshTabs();
    }

    void OnEnable()
    {
        for (int i = 0; i < _tabs.Length; i++)
        {
            _tabs[i].OnClick += TabClickHandler;
        }
    }

    void OnDisable()
    {
        for (int i = 0; i < _tabs.Length; i++)
        {
            _tabs[i].OnClick -= TabClickHandler;
        }
    }
}
}
