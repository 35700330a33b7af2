using UnityEngine;

namespace Sh.Battle.Visualizers
{
	/// <summary>
	/// A beaten hero does not die on the field: it runs off to its own side's edge and is hidden
	/// once out of sight.
	/// </summary>
	public class HeroFleeVisualizer : IBattleVisualizer
	{
		private const float FleeSpeed = 8f;
		private const float FleeTime = 2f;

		private readonly BattleHero _hero;
		private float _time;

		public HeroFleeVisualizer(BattleHero hero)
		{
			_hero = hero;
		}

		public void OnEnter()
		{
			// Defenders stand on the right and run right; attackers run left.
			var direction = _hero.IsDefender ? Vector3.right : Vector3.left;
			_hero.MoveBegin(_hero.transform.position, direction, FleeSpeed, false, null);
		}

		public void Update(float dt)
		{
			_time += dt;
			_hero.UpdateMovement(dt);
		}

		public bool IsComplete()
		{
			return _time >= FleeTime;
		}

		public void OnExit()
		{
			_hero.gameObject.SetActive(false);
		}
	}
}
