namespace Sh.VisualEffects
{
	// Token: 0x020007FA RID: 2042
	public enum VisualEffectPlacementType
	{
		// Token: 0x04003CA5 RID: 15525
		Floor,
		// Token: 0x04003CA6 RID: 15526
		Chest,
		// Token: 0x04003CA7 RID: 15527
		AboveHead
	}
}
