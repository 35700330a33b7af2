/*
 * Reads auto-clicker settings keyed by id. For a given target type, it answers which animation to
 * play and what priority applies.
 */
using System.Linq;
using Sh.Settings;

namespace Sh
{
	public class DataHelperAutoClicker : IDataHelperElement
	{
		private readonly IMessagesDictionary<AutoClicker> _autoClickers;
		
		public DataHelperAutoClicker()
		{
			_autoClickers = MessagesReaderFactory.CreateForRepeatedWithId(AutoClicker.DefaultInstance, 586u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader) { _autoClickers.SetDataReader(reader); }

		public void Clear() { _autoClickers.Clear(); }

		public AutoClicker Get(int id)
		{
			AutoClicker autoClicker;
			if (!_autoClickers.TryGetValue(id, out autoClicker))
			{
				// Unknown ids get the default instance, so the target lookups below never
				// dereference null.
				return AutoClicker.DefaultInstance;
			}

			return autoClicker;
		}

		public string GetAnimation(int id, AutoClicker.Types.TargetType targetType)
		{
			AutoClicker.Types.Target target = Get(id).TargetsList.FirstOrDefault((element) => element.Type == targetType);
			// When the id has no target of the requested type, the animation falls back to "idle".
			return target != null ? target.Animation : "idle";
		}

		public int GetPriority(int id, AutoClicker.Types.TargetType targetType)
		{
			AutoClicker.Types.Target target = Get(id).TargetsList.FirstOrDefault((element) => element.Type == targetType);
			// When no target matches, the result is the largest possible priority value.
			return target != null ? target.Priority : int.MaxValue;
		}
	}
}
