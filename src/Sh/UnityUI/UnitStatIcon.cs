/*
 * Maps unit stats or icon names to sprites from two serialized lists. It matches the last
 * underscore-separated part of the icon name against each sprite's name.
 */
using System.Collections.Generic;
using Sh.Settings;
using UnityEngine;
using System.Linq;
using Object = UnityEngine.Object;

namespace Sh.UnityUI
{
	/// <summary>
	/// Отображает иконку стата. Необходимо добавить соответствующую иконку в префаб.
	/// Иконки для всех статов есть в SpriteStorages/UnitStatIcons.prefab.
	/// </summary>
	public class UnitStatIcon : MonoBehaviour
	{
		[SerializeField]
		private List<Sprite> sprites;

		[SerializeField]
		private List<Sprite> _trainSprites;

		public Sprite GetSpriteByStat(UnitStat stat)
		{
			var iconName = GetStatIconName(stat);

			// Returns null when no sprite has a matching name.
			return sprites.FirstOrDefault(sprite => iconName == sprite.name);
		}

		public Sprite GetSpiteByName(string spriteName)
		{
			var iconName = ExtractUnitStatIcon(spriteName);

			return sprites.FirstOrDefault(sprite => iconName == sprite.name);
		}

		private static string GetStatIconName(UnitStat stat)
		{
			var description = DataHelper.StatData.GetUnitStatDescription(stat);
			return ExtractUnitStatIcon(description.Icon);
		}

		private static string ExtractUnitStatIcon(string iconName)
		{
			// Keeps only the text after the last underscore, so "icon_stat_power" gives "power"; a
			// name without underscores is returned whole.
			var nameParts = iconName.Split(new[] {'_'});
			return nameParts[nameParts.Length - 1];
		}

		public Sprite GetTrainSpriteByStat(UnitStat stat)
		{
			var iconName = GetStatIconName(stat);

			// Same name lookup as GetSpriteByStat, but in the training sprite list.
			return this._trainSprites.FirstOrDefault(sprite => iconName == sprite.name);
		}
	}
}
