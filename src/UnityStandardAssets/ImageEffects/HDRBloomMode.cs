namespace UnityStandardAssets.ImageEffects
{
	// Token: 0x02000034 RID: 52
	public enum HDRBloomMode
	{
		// Token: 0x0400017E RID: 382
		Auto,
		// Token: 0x0400017F RID: 383
		On,
		// Token: 0x04000180 RID: 384
		Off
	}
}
