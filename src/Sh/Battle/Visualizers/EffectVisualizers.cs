/*
 * Declares a visualizer lifecycle of enter, per-frame update, completion check and exit. It also
 * declares a target that exposes a position and effects collection and accepts new visual effects.
 */
using Sh.Battle.View;
using Sh.VisualEffects;
using UnityEngine;
namespace Sh.Battle.Visualizers
{
    public interface IBattleVisualizer
    {
        void OnEnter();
        void Update(float dt);
        bool IsComplete();
        void OnExit();
    }

    public interface IVisualizerTarget
    {
        Vector3 GetPhysicalPosition();
        void AddEffect(IVisualEffect effect, bool attachToTransform);
        EffectsByIdCollection GetEffectsCollection();
    }
}
