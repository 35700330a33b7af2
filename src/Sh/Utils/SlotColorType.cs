namespace Sh.Utils
{
	// Token: 0x02000CF4 RID: 3316
	public enum SlotColorType
	{
		// Token: 0x04004982 RID: 18818
		Inventory = 1,
		// Token: 0x04004983 RID: 18819
		Reward,
		// Token: 0x04004984 RID: 18820
		Craft,
		// Token: 0x04004985 RID: 18821
		Quest,
		// Token: 0x04004986 RID: 18822
		Resources,
		// Token: 0x04004987 RID: 18823
		Chat,
		// Token: 0x04004988 RID: 18824
		CraftTooltip
	}
}
