/*
 * Declares two battle object contracts. The first covers per-frame movement with begin and done
 * steps, where begin takes a completion callback. The second covers visualizing ability use and
 * results, looking up abilities by integer id, and creating projectile emitters and a death
 * visualizer.
 */
using Sh.Battle.Visualizers;
using Sh.Settings;
using Sh.VisualEffects;
using UnityEngine;
namespace Sh.Battle
{
	public interface IMovable
	{
		void UpdateMovement(float dt);
		void MoveBegin(Vector3 curPos, Vector3 curDir, float beginActionSpeed, bool beginActionTeleport, System.Action visualizerDone);
		void MoveDone(Vector3 curPos, bool doneActionTeleport);
	}

	public interface IVisualizedBattleObject
	{
		void VisualizeAbilityUse(IVisualizerTarget target, BattleUnitAbility ability, BattleController controller, SpawnVisualizer subVisualizers);
		void OnAbilityResultBegin(BattleUnitAbility ability, BattleController controller, SpawnVisualizer spawnVisualizer);
		BattleUnitAbility GetAbility(int abilityId);
		bool HasAbility(int abilityId);
		bool IsDefender { get; }
		ProjectileEmitter CreateProjectileEmitter(Ability ability);
		IBattleVisualizer CreateDeathVisualizer();
	}
}
