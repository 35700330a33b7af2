/*
 * Declares two contracts for animated characters. One reports the equipment type, skins, optional
 * skin color and weapon suffix that a visual carries. The other drives a skeleton animation: world
 * positions for projectiles and overhead markers, choosing and timing animations, event listeners,
 * facing direction, tint and scale. Neither interface references the other.
 */
using Sh.Settings;
using UnityEngine;
using System.Collections.Generic;

namespace Sh.Animations
{
    public interface IEquipmentVisual
    {
        EquipmentType GetEquipmentType();
        IList<string> GetSkins();
        bool HasSkinColor();
        Color GetSkinColor();
        string GetWeaponSuffix();
    }

    public interface ISpineAnimation
    {
        string GetSkeletonName();

        Vector3 GetPhysicalPosition();
        
        Vector3 GetInputProjectileWorldPosition(bool useHeightOnly);

        Vector3 GetOutputProjectilePosition(AnimationData animationData);
        
        Vector3 GetAboveHeadWorldPosition();

        void EnableAnimation(bool enable);

        void SetAnimation(AnimationData animationData);

        void SetAnimationImmediately(AnimationData animationData);

        /// <summary>
        /// Defaults declared on an interface apply only when the call goes through this interface
        /// type. A timeFromStart of NaN marks no time given, and since NaN never compares equal to
        /// anything, an implementation has to test it with float.IsNaN.
        /// </summary>
        void ForceUpdateAnimation(bool breakMix = false, float timeFromStart = float.NaN);

        AnimationData GetCurrentAnimationData();
        
        float GetCurrentAnimationTime();
        
        float GetAnimationDuration(string endPointAnimationDataName);

        void AddListener(AnimationEventType eventType, SkeletonAnimationComponent.EventHandler listener);

        void RemoveListener(AnimationEventType eventType, SkeletonAnimationComponent.EventHandler listener);
        
        AnimationDirection GetDirection();

        void SetDirection(AnimationDirection animationDirection);

        Color GetColor();

        void SetColor(Color color);

        float GetScale();

        void SetScale(float value);

        void SetScale(float x, float y);

        void SetNormalScale();
    }
}
