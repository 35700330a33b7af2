/*
 * Holds the cameras that render trophy models into textures, plus a list of numbered placement
 * points. Docking parents a model under a placement, resets its local transform and turns that
 * placement's gyroscope rotater on or off. Placement 1 serves as the centre.
 */
namespace Sh.UnityUI.Dialogs.Trophy
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using UnityEngine;

  public class TrophyUICamera : MonoBehaviour
  {
    [Serializable]
    struct PlacementObject
    {
      public int Id;
      public Transform Transform;
      public TrophyPedestalGyroscopeRotater Rotater;
    }

    [SerializeField]
    private Camera _camera;
    [SerializeField]
    private Camera _glowCamera;
    [SerializeField]
    private List<PlacementObject> _placements;

    public void Destroy()
    {
      // The render texture is detached before the object goes. The Destroy call inside resolves to
      // UnityEngine.Object.Destroy, because this method takes no arguments.
      _camera.targetTexture = null;
      Destroy(gameObject);
    }

    public void SetRenderTex(RenderTexture texture)
    {
      _camera.targetTexture = texture;
    }

    public void SetGlowRenderTex(RenderTexture texture)
    {
      _glowCamera.gameObject.SetActive(true);
      _glowCamera.targetTexture = texture;
    }

    public void DockRenderObjectInCenter(GameObject obj, bool isActiveRotation = true)
    {
      DockRenderObject(obj, 1, isActiveRotation);
    }

    public void DockRenderObject(GameObject obj, int placementId, bool isActiveRotation = true)
    {
      // First throws when no placement has this id.
      PlacementObject placement = _placements.First(p => p.Id == placementId);

      obj.transform.parent = placement.Transform;
      // Assigning parent keeps the world position, so the local values are reset to sit exactly on
      // the placement.
      obj.transform.localPosition = Vector3.zero;
      obj.transform.localScale = Vector3.one;
      obj.transform.localRotation = Quaternion.identity;

      if (placement.Rotater != null)
      {
        placement.Rotater.SetActive(isActiveRotation);
      }
    }
  }
}
