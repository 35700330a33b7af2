/*
 * One modifier entry: icon, name, and selected flags for the modifier and the point.
 */
namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public interface ICoopChooseModifierView
	{
		void SetIcon(string iconName);

		void SetName(string name);

		void SetModifierSelected(bool selected);

		void SetPointSelected(bool selected);
	}
}
