/*
 * Fills one wave-group row with its wave number, level, player name and rating.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.BattleStatistic
{
	public class BattleStatisticGroupItem : MonoBehaviour
	{
		[SerializeField] private Text _wave;
		[SerializeField] private Text _level;
		[SerializeField] private Text _name;
		[SerializeField] private Text _rating;

		/// <summary>
		/// The numbers are written with plain ToString, with no extra formatting.
		/// </summary>
		public void Init(int wave, int level, string playerName, int rating)
		{
			_wave.text = wave.ToString();
			_level.text = level.ToString();
			_name.text = playerName;
			_rating.text = rating.ToString();
		}
	}
}
