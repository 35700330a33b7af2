/*
 * Attaches a pooled health bar to a battle unit and anchors it above the unit's skeleton, at an
 * offset cached for each skeleton and scale. Init must run before SetColor or SetProgress. It
 * takes a bar from the pool, colours it by side and tilts it to match the main camera's pitch.
 * Release hands the bar back to that pool, and SetProgress and Release do nothing while no bar is
 * held.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI.LocationObjectsElements
{
    public class BattleUnitHealthBar : MonoBehaviour
    {
        private static readonly Color AllianceColor = UI.UIUtils.HexToColor("0x6ef785");
        private static readonly Color EnemyColor = UI.UIUtils.HexToColor("0xD84921");
        /// <summary>
        /// Shared by every instance, so each skeleton and scale pair asks the animation component
        /// for its adjust position only once.
        /// </summary>
        private static readonly Dictionary<string, Vector3> SkeletonsToAdjust = new Dictionary<string, Vector3>();

        private ProgressBars.BaseProgressBar _progress;
        private Battle.View.BattleUiEffectsPool _battleUiEffectsPool;

        private Vector3 GetAdjustPosition()
        {
            var animationComponent = gameObject.GetComponent<Animations.SkeletonAnimationComponent>();
            // The key is the skeleton name, an underscore, then the scale's string form, so the
            // same skeleton at another scale gets its own entry.
            var key = animationComponent.GetSkeletonName() + "_" + animationComponent.transform.localScale;
            if (!SkeletonsToAdjust.ContainsKey(key))
            {
                SkeletonsToAdjust.Add(key, animationComponent.GetHealthBarAdjustPosition());
            }
            return SkeletonsToAdjust[key];
        }
        
        public void Init(Battle.View.BattleUiEffectsPool uiEffectPool, bool enemy)
        {
            _battleUiEffectsPool = uiEffectPool;
            // Without a pool no bar is taken and _progress stays null, so SetProgress and Release
            // skip their work.
            if (_battleUiEffectsPool == null)
            {
                return;
            }
            var anchored = _battleUiEffectsPool.GetHealthBar();
            var anchoredObj = anchored.GetAnchoredUiObject();
            anchoredObj.Init(transform, GetAdjustPosition());
            anchoredObj.IsDynamicSize = false;
            _progress = anchored.GetComponent();
            SetColor(enemy);

            // Only the camera's X angle is copied, so the bar pitches toward a tilted camera with
            // no yaw or roll.
            _progress.transform.rotation = Quaternion.Euler(Camera.main.transform.rotation.eulerAngles.x, 0, 0);
        }
        
        public void SetColor(bool enemy) => _progress.SetColor(enemy ? EnemyColor : AllianceColor);

        public void SetProgress(int max, int current)
        {
            if (_progress != null)
            {
                _progress.SetProgress(max, current);
            }
        }
        
        public void Release()
        {
            if (_progress != null && _battleUiEffectsPool != null)
            {
                _battleUiEffectsPool.ReleaseHealthBar(_progress.gameObject);
            }
            _progress = null;
        }
    }
}
