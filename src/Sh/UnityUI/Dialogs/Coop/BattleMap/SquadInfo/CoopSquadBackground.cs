/*
 * Gives the left and right background images one shared sprite: the local sprite for the local
 * player's squad, otherwise the remote one.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap.SquadInfo
{
	public class CoopSquadBackground : MonoBehaviour
	{
		[SerializeField] private Image _left;
		[SerializeField] private Image _right;
		[SerializeField] private Sprite _localSprite;
		[SerializeField] private Sprite _remoteSprite;
		
		public void SetLocal(bool isLocal)
		{
			_left.sprite = _right.sprite = isLocal ? _localSprite : _remoteSprite;
		}
	}
}
