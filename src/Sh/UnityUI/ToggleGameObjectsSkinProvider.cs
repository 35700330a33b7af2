/*
 * Applies a skin by deactivating one serialized list of objects and then activating another. An
 * object placed in both lists ends up active because showing runs last.
 */
using System.Collections.Generic;

using UnityEngine;

namespace Sh.UnityUI
{

public class ToggleGameObjectsSkinProvider<TSkin> : BaseSkinProvider<TSkin> where TSkin : BaseSkin
{
    [SerializeField]
    private List<GameObject> _gameObjectsToHide;

    [SerializeField]
    private List<GameObject> _gameObjectsToShow;

    public override void Activate()
    {
        foreach(var goHide in _gameObjectsToHide)
        {
            goHide.SetActive(false);
        }

        foreach(var goShow in _gameObjectsToShow)
        {
            goShow.SetActive(true);
        }
    }
}

}
