using System;
using System.IO;

namespace Sh.VisualEffects {
  public class EmptyEffect : EffectBase, IProjectile {
    public void Init(ProjectileEmitter from, IProjectileTarget target, Action landDelegate) {
      // Lands at once, so callers go on without any flight.
      if (landDelegate != null)
        landDelegate();
    }

    protected void Start() {
      // Finishes on its first frame and is released 0.1 seconds later.
      Stop();
    }

    public void SetSpeed(float speed) {
    }

    public override void Deserialize(BinaryReader reader) {
      throw new InvalidOperationException();
    }

    public override void Serialize(BinaryWriter writer) {
      throw new InvalidOperationException();
    }

    protected override float GetDestructionTime() {
      return 0.1f;
    }
  }
}
