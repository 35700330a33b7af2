/*
 * Builds the text of a weapon stats tooltip from a damage range, damage type, attack speed and
 * magic bonus, using localized labels. Init fills every field, and its two helpers turn the type
 * and the speed value into label text.
 */
using System;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class BattleParametersTooltip : BaseTooltip
	{
		[SerializeField]
		private Text _damage;

		[SerializeField]
		private Text _attackSpeed;

		[SerializeField]
		private GameObject _magicBonusItem;

		[SerializeField]
		private Text _magicBonusText;

		/// <summary>
		/// The magic bonus row is shown only for a positive bonus. Its text is set only in that
		/// case, so a hidden row keeps whatever text it had before.
		/// </summary>
		public void Init(IntRange damage, DamageType type, float speed, int magicBonus)
		{
			_damage.text = GetDamageText(damage, type);
			_attackSpeed.text = $"{Localization.Get("LID.Parameters.AttackSpeed")} {GetSpeedText(speed)}";
			_magicBonusItem.SetActive(magicBonus > 0);
			if (magicBonus > 0)
			{
				// The bonus is wrapped in a rich-text color tag, for example a bonus of 3 becomes
				// "+3" in that color, and then passed into the localized template.
				_magicBonusText.text = Localization.Get("LID.ItemsInfo.MagicPowerBonus", string.Format("<color={0}>+{1}</color>", "#15bb03", magicBonus));
			}
		}

		private static string GetDamageText(IntRange damage, DamageType type)
		{
			string text = string.Empty;
			// A damage type with no case here throws ArgumentOutOfRangeException. UNKNOWN_DAMAGE
			// keeps an empty label, so the result starts with ": ".
			switch (type)
			{
			default:
				throw new ArgumentOutOfRangeException();
			case DamageType.PHYSICAL:
				text = Localization.Get("LID.Parameter.PhysicalDamage");
				break;
			case DamageType.MAGICAL:
				text = Localization.Get("LID.Parameter.MagicalDamage");
				break;
			case DamageType.UNKNOWN_DAMAGE:
				break;
			}
			// For example, a physical range of 10 to 15 gives the physical label followed by ":
			// 10-15", with both numbers formatted by StringUtils.FormatInt.
			return text + ": " + StringUtils.FormatInt(damage.Min) + "-" + StringUtils.FormatInt(damage.Max);
		}

		/// <summary>
		/// A lower speed value means a faster label, and each upper bound is inclusive. For example
		/// 0.5 gives Fast, 0.8 gives Normal, 1.5 gives Slow and 2 gives VerySlow.
		/// </summary>
		private static object GetSpeedText(float speed)
		{
			string text = string.Empty;
			if (speed <= 0.5f)
			{
				text = "LID.AS.Fast";
			}
			else if (speed <= 1f)
			{
				text = "LID.AS.Normal";
			}
			else if (speed <= 1.5f)
			{
				text = "LID.AS.Slow";
			}
			else
			{
				text = "LID.AS.VerySlow";
			}
			return Localization.Get(text);
		}
	}
}
