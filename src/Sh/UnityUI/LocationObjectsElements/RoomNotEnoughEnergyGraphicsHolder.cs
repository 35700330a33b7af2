/*
 * Empty MonoBehaviour that adds no behavior to its object.
 */
using UnityEngine;

namespace Sh.UnityUI.LocationObjectsElements {
    public class RoomNotEnoughEnergyGraphicsHolder : MonoBehaviour {

    }
}
