using UnityEngine;

namespace Sh.UnityUI
{
	/// <summary>
	/// The icons that units show over their heads: a baby's birth and the room events' bosses.
	/// </summary>
	public class UnitActionIcons : MonoBehaviour
	{
		[SerializeField] private Sprite _babyBirthIcon;
		[SerializeField] private SpriteStorage _randomEventIcons;

		public Sprite GetBabyBirthIcon()
		{
			return _babyBirthIcon;
		}

		public Sprite GetRandomEventIcon(string iconId)
		{
			return _randomEventIcons != null ? _randomEventIcons.GetSprite(iconId) : null;
		}
	}
}
