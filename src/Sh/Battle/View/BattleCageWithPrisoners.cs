/*
 * Places captured units inside a cage prop that is found by name in the loaded scene. Init puts
 * one generated unit per unit reward at numbered points, and shows the cage only if at least one
 * unit was placed. Open plays the cage's Destroy state and a fun animation on every prisoner.
 * Clear destroys the prisoners, resets the animator and replays Destroy with speed zero. Both Open
 * and Clear depend on the animator that Init found.
 */
using System.Collections.Generic;
using Sh.Animations;
using Sh.ServerInteraction;
using Sh.ServerInteraction.OfflineMode;
using Sh.Settings;
using Sh.Units;
using UnityEngine;

namespace Sh.Battle.View
{
    public class BattleCageWithPrisoners
    {
        private GameObject _cageRootObject;
        private Animator _cageAnimator;
        private readonly List<Unit> _prisonerList = new List<Unit>();

        public void Init(IList<Reward> rewards)
        {
            _cageRootObject = GameObject.Find("CageGroup");
            if (_cageRootObject == null)
                return;

            // The cage root is the parent of the CageGroup object, and that parent is what gets
            // shown or hidden.
            _cageRootObject = _cageRootObject.transform.parent.gameObject;
            if (_cageRootObject == null)
                return;

            // Point numbering starts at 1 and counts only unit rewards. With rewards [item, unit,
            // unit], the units go to CharactersPoint1 and CharactersPoint2. Placement stops at the
            // first missing point.
            var iReward = 1;
            foreach (var reward in rewards)
            {
                if (reward.Type != Reward.Types.Type.UNIT_REWARD)
                    continue;

                var pointObject = GameObject.Find(string.Format("CharactersPoint{0}", iReward));
                if (pointObject == null)
                    break;

                var unit = OfflineUnitGenerator.GenerateFromUnitInfo(reward.GetExtension(UnitReward.Ext).Unit);
                unit.transform.position = Vector3.zero;
                unit.transform.localScale = new Vector3(.65f, .65f);
                unit.transform.SetParent(pointObject.transform, false);
                // Random.Range(0, 100) returns 0 to 99, so 51 to 99 faces left and 0 to 50 faces
                // right.
                unit.SkeletonAnimation.SetDirection(Random.Range(0, 100) > 50 ? AnimationDirection.LEFT : AnimationDirection.RIGHT);
                unit.VisualController.RefreshSkin();
                _prisonerList.Add(unit);
                ++iReward;
            }

            if (_prisonerList.Count > 0)
            {
                _cageRootObject.SetActive(true);
                var cage = GameObject.Find("Cage");
                if (cage != null)
                {
                    _cageAnimator = cage.GetComponent<Animator>();
                    var ps = cage.GetComponentInChildren<ParticleSystem>(true);
                    if (ps != null)
                    {
                        var main = ps.main;
                        // Looping is turned off on the first particle system under the cage,
                        // including an inactive one.
                        main.loop = false;
                    }
                }
            }
            else
            {
                _cageRootObject.SetActive(false);
                _cageAnimator = null;
            }
        }

        public void Open()
        {
            if (_cageAnimator != null)
            {
                if (_prisonerList.Count > 0)
                {
                    _cageAnimator.Play("Destroy");
                    _cageAnimator.speed = 1f;

                    foreach (var prisoner in _prisonerList)
                        prisoner.SkeletonAnimation.SetAnimation(WishComponent.CreateFunAnimation(prisoner, false));
                }
            }
        }

        public void Clear()
        {
            foreach (var unit in _prisonerList)
            {
                UnityEngine.Object.Destroy(unit.gameObject);
            }
            _prisonerList.Clear();

            if (_cageAnimator != null)
            {
                _cageAnimator.Rebind();
                _cageAnimator.Play("Destroy");
                _cageAnimator.speed = 0f;
            }
        }
    }
}
