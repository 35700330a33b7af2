/*
 * Looks up runes and rune transformation groups from one settings message. Id-keyed dictionaries
 * are built lazily on first access and cached until Clear drops them along with the message.
 * GetAbilityReplacement chains both lookups: rune, then its group, then the transformation whose
 * From matches the ability.
 */
using System.Collections.Generic;
using System.Linq;
using BattleEmulation;
using Sh.Settings;

namespace Sh
{
	public class DataHelperRunes : IDataHelperElement
	{
		private readonly IMessageWrapper<RuneSettings> _data;
		private Dictionary<int, Rune> _runesTmp;
		private Dictionary<int, RuneTransformationGroup> _runeGroupsTmp;

		public DataHelperRunes()
		{
			_data = MessagesReaderFactory.CreateForMessage(RuneSettings.DefaultInstance, 898);
		}

		private Dictionary<int, Rune> Runes
		{
			// Built once from the message on first access; ToDictionary throws on duplicate ids.
			// SetDataReader leaves this cache in place, and only Clear resets it.
			get { return _runesTmp ?? (_runesTmp = _data.GetMessage().RunesList.ToDictionary(r => r.Id, r => r)); }
		}

		private Dictionary<int, RuneTransformationGroup> RuneGroups
		{
			get
			{
				return _runeGroupsTmp ?? (_runeGroupsTmp = _data.GetMessage().GroupsList.ToDictionary(g => g.Id, g => g));
			}
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_data.SetDataReader(reader);
		}

		public void Clear()
		{
			_data.Clear();
			_runesTmp = null;
			_runeGroupsTmp = null;
		}

		public bool HasRune(int id)
		{
			return Runes.ContainsKey(id);
		}

		public Rune GetRune(int id)
		{
			if (!HasRune(id))
			{
				PortableLog.Warning(string.Format("DataHelperRunes.GetRune no rune for id {0}", id));
				PortableLog.Error("DataHelperRunes.GetRune no rune for id");
				// A missing id is logged and the default rune is returned instead of throwing;
				// callers such as GetAbilityReplacement then use its GroupId.
				return Rune.DefaultInstance;
			}
			return Runes[id];
		}

		public RuneTransformationGroup GetGroup(int groupId)
		{
			// The indexer throws KeyNotFoundException for an unknown group id.
			return RuneGroups[groupId];
		}

		public int GetAbilityReplacement(int runeId, int abilityId)
		{
			Rune rune = GetRune(runeId);
			RuneTransformationGroup group = GetGroup(rune.GroupId);
			RuneAbilityTransformation replace =
				group.TransformationsList.FirstOrDefault(a => a.From == abilityId);
			if (replace != null)
			{
				return replace.To;
			}
			// -1 signals that the group has no transformation from this ability.
			return -1;
		}
	}
}
