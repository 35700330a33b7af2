namespace Units
{
	// Token: 0x02000C80 RID: 3200
	public enum ClickActivityPriority
	{
		// Token: 0x04004A13 RID: 18963
		TrainingComplete,
		// Token: 0x04004A14 RID: 18964
		Wish,
		// Token: 0x04004A15 RID: 18965
		Childhood,
		// Token: 0x04004A16 RID: 18966
		Pregnancy = 5
	}
}
