namespace Spine
{
	// Token: 0x02000458 RID: 1112
	public interface Timeline
	{
		// Token: 0x0600223C RID: 8764
		void Apply(Skeleton skeleton, float lastTime, float time, ExposedList<Event> events, float alpha);
	}
}
