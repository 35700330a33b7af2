/*
 * Manages the lifetime and placement of a visual effect that is either pooled or standalone.
 * Callers may attach a pool with SetPool and a bone follower with PositionAtBone. Stop halts the
 * particle systems and schedules a release after the subclass's GetDestructionTime. The release
 * returns the object to the pool after removing the follower, or destroys it if there is no pool.
 */
using System.Collections;
using System.IO;
using Sh.Animations;
using Sh.Units;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.VisualEffects {
  public abstract class EffectBase : MonoBehaviour, IVisualEffect, ISerializableVisualComponent {
    private GameObjectPool _pool;
    private EffectBonePlacement _effectBonePlacement;
    
    public void DestroyAfter(float time) {
      // Coroutines cannot start on an inactive object, so nothing is scheduled in that case.
      if (!gameObject.activeInHierarchy)
        return;

      StartCoroutine(ReleaseAfter(time));
    }

    protected virtual void OnDisable() {
    }

    private IEnumerator ReleaseAfter(float time) {
      // A zero or negative time releases without waiting.
      if (time > 0) {
        yield return new WaitForSeconds(time);
      }

      if (_pool != null) {
        if (_effectBonePlacement != null) {
          // The follower is removed so that a reused pooled object stops tracking the old bone.
          Destroy(_effectBonePlacement);
        }
        _effectBonePlacement = null;
        
        _pool.Release(gameObject);
      } else {
        Destroy(gameObject);
      }
    }
    
    public void Stop() {
      // Cancels any pending release so that only the one scheduled below runs.
      StopAllCoroutines();
      StartDestruction();
    }

    private void StartDestruction() {
      var particles = GetComponentsInChildren<ParticleSystem>();
      foreach (var particleSystem in particles) {
        particleSystem.Stop();
      }
      DestroyAfter(GetDestructionTime());
    }


    public void SetPool(GameObjectPool pool) {
      _pool = pool;
    }

    public void SetParent(Transform parent) {
      transform.SetParent(parent, true);
      // The world position is kept, and the rotation is reset to match the new parent.
      transform.localEulerAngles = Vector3.zero;
    }

    public void Flip(bool flip) {
      var flippable = GetComponent<FlippableEffect>();
      if (flippable != null)
        flippable.Flip(flip);
    }

    public virtual void PositionToTarget(IProjectileTarget target) {
      transform.position = target.GetFloorPosition();
    }

    public IProjectile AsProjectile() {
      return GetComponentInChildren<IProjectile>();
    }

    public void PositionAtBone(SkeletonAnimationComponent animator, string boneName) {
      _effectBonePlacement = gameObject.AddComponent<EffectBonePlacement>();
      _effectBonePlacement.Init(animator, boneName);
    }

    protected abstract float GetDestructionTime();

    protected static void PositionEffectToTarget(Transform transform, IProjectileTarget target,
        VisualEffectPlacementType placementType, bool randomizePosition, bool scaleWithTarget) {
      switch (placementType) {
        case VisualEffectPlacementType.AboveHead:
          transform.position = target.GetAboveHeadPosition();
          break;
        case VisualEffectPlacementType.Chest:
          transform.position = target.GetTargetPosition(randomizePosition);
          break;
        case VisualEffectPlacementType.Floor:
          transform.position = target.GetFloorPosition();
          break;
        // Unknown placement types are logged and fall back to the floor position.
        default:
          Sh.Utils.Log.Logger.Error("PositionToTarget unexpected placementType");
          transform.position = target.GetFloorPosition();
          break;
      }

      if (scaleWithTarget) {
        var scale = target.GetEffectsScale();
        var originalParent = transform.parent;
        // Parenting to the root makes the scale relative to the root. For example, a scale of 2
        // gives a local scale of (2,2,2) there, and that world scale is kept when the original
        // parent is restored.
        transform.SetParent(transform.root);
        transform.localScale = new Vector3(scale, scale, scale);
        transform.SetParent(originalParent);
      }
    }

    public abstract void Deserialize(BinaryReader reader);

    public abstract void Serialize(BinaryWriter writer);
  }
}
