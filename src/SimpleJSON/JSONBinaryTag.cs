using System;

namespace SimpleJSON
{
	// Token: 0x02000707 RID: 1799
	public enum JSONBinaryTag
	{
		// Token: 0x04003640 RID: 13888
		Array = 1,
		// Token: 0x04003641 RID: 13889
		Class,
		// Token: 0x04003642 RID: 13890
		StringValue,
		// Token: 0x04003643 RID: 13891
		IntValue,
		// Token: 0x04003644 RID: 13892
		DoubleValue,
		// Token: 0x04003645 RID: 13893
		BoolValue,
		// Token: 0x04003646 RID: 13894
		FloatValue,
		// Token: 0x04003647 RID: 13895
		LongValue
	}
}
