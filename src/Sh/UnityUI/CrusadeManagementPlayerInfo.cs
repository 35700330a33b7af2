/*
 * Fills the opponent header with the name, level, clan name and emblem, and the formatted power.
 * UpdatePower can refresh the power text by itself, and clan must not be null.
 */
using Sh.Clans;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class CrusadeManagementPlayerInfo : MonoBehaviour
	{
		[SerializeField]
		private Text _name;

		[SerializeField]
		private Text _level;

		[SerializeField]
		private Text _power;

		[SerializeField]
		private ClanNameWithEmblem _clan;

		public void Init(string playerName, int level, IClanData clan, int power)
		{
			_name.text = playerName;
			_level.text = level.ToString();
			_clan.Init(clan.Name, clan.Emblem);
			UpdatePower(power);
		}

		public void UpdatePower(int power)
		{
			_power.text = StringUtils.FormatInt(power);
		}
	}
}
