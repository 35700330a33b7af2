namespace Sh.Units
{
	/// <summary>
	/// Resting in a living room: once at its place the unit keeps the room's pose, so no wish
	/// animation may break it; on the way there it may.
	/// </summary>
	public class UnitLivingRoomWorkAi : UnitWorkAi
	{
		public bool MustPlayWishAnimation()
		{
			return !AtPlace;
		}
	}
}
