/*
 * Fills one casualty entry for a battle unit: its name, photo and a health bar set from maximum
 * and current health, with the bar's background sprite chosen by the unit's side.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.Units;
using Sh.Settings;
using Sh.UnityUI.ProgressBars;

namespace Sh
{
    public class CasualtiesUnitSlot : MonoBehaviour
    {
    	[SerializeField] private RawImage _photo;
    	[SerializeField] private Text _unitName;
        [SerializeField] private BaseProgressBar _progressBar;
        [SerializeField] private Sprite _enemyProgressBack;
        [SerializeField] private Sprite _allyProgressBack;
        [SerializeField] private Image _progressBack;

        public void Init(Battle.BattleUnit unit)
    	{
    		_unitName.text = unit.Name;
    		UnitPhotoComponent.Apply(_photo, unit, UnitPhotoSettings.Default);
    		_progressBar.SetProgress(unit.MaxHealth, unit.Health);
    		// Attackers get the ally background; every other side value falls to the enemy one.
    		if (unit.Side == Side.SIDE_ATTACKER)
    		{
    			_progressBack.sprite = _allyProgressBack;
    		}
    		else
    		{
    			_progressBack.sprite = _enemyProgressBack;
    		}
    	}
    }
}
