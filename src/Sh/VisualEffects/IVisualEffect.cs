using Sh.Animations;
using UnityEngine;

namespace Sh.VisualEffects
{
	// Token: 0x020007F1 RID: 2033
	public interface IVisualEffect
	{
		// Token: 0x06005EAA RID: 24234
		void SetParent(Transform parent);

		// Token: 0x06005EAB RID: 24235
		void Flip(bool flip);

		// Token: 0x06005EAC RID: 24236
		void PositionToTarget(IProjectileTarget target);

		// Token: 0x06005EAD RID: 24237
		IProjectile AsProjectile();

		// Token: 0x06005EAE RID: 24238
		void PositionAtBone(SkeletonAnimationComponent animator, string boneName);

		// Token: 0x06005EAF RID: 24239
		void Stop();

		void DestroyAfter(float time);
	}
}
