using UnityEngine;

namespace Sh.VisualEffects
{
	// Token: 0x020007E4 RID: 2020
	public interface IProjectileTarget
	{
		// Token: 0x06005E09 RID: 24073
		Vector3 GetTargetPosition(bool useRandom);

		// Token: 0x06005E0A RID: 24074
		Vector3 GetFloorPosition();

		// Token: 0x06005E0B RID: 24075
		Vector3 GetAboveHeadPosition();

		// Token: 0x06005E0C RID: 24076
		float GetEffectsScale();
	}
}
