/*
 * Collects skin providers and activates them as a group. Once Activate has run, any provider added
 * later is activated at once on registration, so it does not matter whether a provider registers
 * before or after activation.
 */
using System.Collections.Generic;

using UnityEngine;

namespace Sh.UnityUI
{

public class BaseSkin : MonoBehaviour
{
    private bool _isActive;
    private readonly List<ISkinProvider> _skinProvidersCollection = new List<ISkinProvider>();

    public void AddSkinProvider(ISkinProvider provider)
    {
        _skinProvidersCollection.Add(provider);
        // The active flag is never cleared here, so every later addition is activated immediately.
        if(_isActive)
        {
            provider.Activate();
        }
    }

    public virtual void Activate()
    {
        _isActive = true;

        foreach(ISkinProvider skinProvider in _skinProvidersCollection)
        {
            skinProvider.Activate();
        }
    }
}

}
