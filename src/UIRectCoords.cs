/*
 * Sends this object's world position to the global shader vector _UIOffset whenever the object
 * moves, in edit mode too. Awake offsets the stored position so that the first LateUpdate always
 * sends it.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIRectCoords : MonoBehaviour {

  private Vector3 _lastPosition;

  protected void Awake() {
    _lastPosition = transform.position + Vector3.one;
  }

  private void LateUpdate() {
    if (_lastPosition == transform.position) {
      return;
    }

    _lastPosition = transform.position;
    Shader.SetGlobalVector("_UIOffset", _lastPosition);
  }
}
