/*
 * Three-level integer priority for ordering queued-object providers, with factories for placement
 * on the location and for bubbles. Sort compares the first, second and third levels in turn by
 * subtraction, and returns zero when all three match.
 */
namespace Sh.Location.QueuedObjectsManagement
{
	public struct QueuedObjectsProviderPriority
	{
		private QueuedObjectsProviderPriority(int priority, int secondPriority)
		{
			_priority = priority;
			_secondPriority = secondPriority;
			_thirdPriority = 0;
		}
		
		private QueuedObjectsProviderPriority(int priority, int secondPriority, int thirdPriority)
		{
			_priority = priority;
			_secondPriority = secondPriority;
			_thirdPriority = thirdPriority;
		}
		
		public static int Sort(QueuedObjectsProviderPriority a, QueuedObjectsProviderPriority b, object objectA,
			object objectB)
		{
			if (a._priority != b._priority) {
				// Lower values sort first, because a negative result places a before b.
				return a._priority - b._priority;
			}
			if (a._secondPriority != b._secondPriority) {
				return a._secondPriority - b._secondPriority;    
			}
			if (a._thirdPriority != b._thirdPriority) {
				return a._thirdPriority - b._thirdPriority;    
			}
			if (a.Equals(b)) {
				return 0;    
			}
			return objectA.GetHashCode() - objectB.GetHashCode();
		}
		
		public static class PlacementOnLocation
		{
			/// <summary>
			/// Placement order on the location: festivals first, then the merchant, then units, then
			/// the autoclicker.
			/// </summary>
			private const int FestivalValue = 0;
			private const int MerchantValue = 1;
			private const int UnitsValue = 2;
			private const int AutoclickerValue = 3;

			public static QueuedObjectsProviderPriority CreateForFestival(int startTime, int festivalId)
			{
				// Festivals are ordered among themselves by start time, earliest first, and then
				// by festival id.
				return new QueuedObjectsProviderPriority(FestivalValue, startTime, festivalId);
			}

			public static readonly QueuedObjectsProviderPriority Merchant = new QueuedObjectsProviderPriority(MerchantValue, 0);

			public static readonly QueuedObjectsProviderPriority Units = new QueuedObjectsProviderPriority(UnitsValue, 0);
			
			public static readonly QueuedObjectsProviderPriority Autoclicker = new QueuedObjectsProviderPriority(AutoclickerValue, 0);
		}
		
		public static class Bubble
		{
			/// <summary>
			/// At -1, collections festivals sort ahead of every other bubble priority defined here.
			/// </summary>
			private const int CollectionsFestivalValue = -1;
			private const int FestivalValue = 0;
			private const int UnitsValue = 2;

			public static QueuedObjectsProviderPriority CreateForFestival(int startTime, int festivalId)
			{
				// Negating the start time puts later festivals first among bubbles. Start times
				// 100 and 200 become -100 and -200, so the one starting at 200 sorts first.
				return new QueuedObjectsProviderPriority(FestivalValue, -startTime, festivalId);
			}
			public static QueuedObjectsProviderPriority CreateForCollectionsFestival(int startTime, int festivalId)
			{
				return new QueuedObjectsProviderPriority(CollectionsFestivalValue, -startTime, festivalId);
			}
			
			public static readonly QueuedObjectsProviderPriority Units = new QueuedObjectsProviderPriority(UnitsValue, 0);
		}

		private readonly int _priority;
		private readonly int _secondPriority;
		private readonly int _thirdPriority;
	}
}
