/*
 * Marker component; its zOffset is added to the camera Z when the weather loader moves its near
 * plane.
 */
using UnityEngine;

public class NearPlaneOffset : MonoBehaviour
{
    public float zOffset;
}
