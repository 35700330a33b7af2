/*
 * Chest animation for clan rewards. It reuses the base root and chest setup, then lifts and tilts
 * the chest. Speed-up jumps the chest animator to the shared skip point and leaves only two named
 * glow particle systems playing.
 */
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Chests
{
    public class ClanRewardOpenChestAnimationBehaviour : OpenChestAnimationBehaviour
    {
        public ClanRewardOpenChestAnimationBehaviour(GameObject chestPrefab)
            : base(chestPrefab)
        {
            // Runs after the base constructor has instantiated a fresh root, so the chest parent
            // is raised 2.75 units above the root prefab's own position and tilted to a fixed
            // angle.
            Root.ChestParentTransform.position += new Vector3(0f, 2.75f, 0f);
            Root.ChestParentTransform.rotation = Quaternion.Euler(-9f, -3f, 0f);
        }

        public override void ForceShow()
        {
            if (ChestObject == null)
            {
                return;
            }

            Animator animator = ChestObject.GetComponent<Animator>();
            AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
            float normalizedTime = stateInfo.normalizedTime;
            // If playback is already past the skip point (for example 0.8 > 0.72), nothing is
            // forced and the particle effects are left as they are.
            if (normalizedTime > SkipNormalizedTime)
            {
                return;
            }
            animator.Play(0, 0, SkipNormalizedTime);

            ParticleSystem[] particleSystems = ChestObject.GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < particleSystems.Length; ++i)
            {
                ParticleSystem system = particleSystems[i];
                // Every other particle system is switched off; the two kept ones get zero start
                // delay so they show at once.
                system.gameObject.SetActive("InsideGlow" == system.name || "Backglow" == system.name);

                if (system.gameObject.activeSelf)
                {
                    ParticleSystem.MainModule main = system.main;
                    main.startDelay = 0f;
                    system.Play();
                }
            }
        }
    }
}
