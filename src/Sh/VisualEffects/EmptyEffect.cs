using System;
using System.IO;

namespace Sh.VisualEffects {
  public class EmptyEffect : EffectBase, IProjectile {
    // Not serialized, so copies made from the original do not inherit the mark.
    private bool _isOriginal;

    /// <summary>
    /// Marks the object that serves as the template of fake effects; it stays alive.
    /// </summary>
    public void SetIsOriginal() {
      _isOriginal = true;
    }

    public void Init(ProjectileEmitter from, IProjectileTarget target, Action landDelegate) {
      // Lands at once, so callers go on without any flight.
      if (landDelegate != null)
        landDelegate();
    }

    protected void Start() {
      if (_isOriginal)
        return;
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
