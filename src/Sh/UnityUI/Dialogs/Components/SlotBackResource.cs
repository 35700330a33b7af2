/*
 * Names the background kinds a slot can use: convex, non-convex or relic piece.
 */
namespace Sh.UnityUI.Dialogs.Components
{
	public enum SlotBackResource
	{
		Convex,
		NonConvex,
		RelicPiece,
	};
}
