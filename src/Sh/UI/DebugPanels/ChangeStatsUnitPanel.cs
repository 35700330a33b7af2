/*
 * Debug panel that edits one base stat of a unit. The stat is chosen by the dropdown caption,
 * parsed as a UnitStat name. Init and dropdown changes show that stat's current base value and the
 * selected option's icon. Typing a value or pressing the plus or minus button clamps the field,
 * applies the difference to the local stats, and sends a SET_UNIT_STAT request with the new value.
 * Init must run before any handler, because every path reads _unit.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI.DebugPanels
{
    public class ChangeStatsUnitPanel : MonoBehaviour
    {
        [SerializeField]
        Dropdown _statsDropdown;

        [SerializeField]
        InputField _statValueField;

        [SerializeField]
        Image _statIcon;

        Unit _unit;

        public void Init(Unit unit)
        {
            _unit = unit;
            SetStatValue();
        }

        void SetStatValue()
        {
            int value = _unit.GetStats().GetBase(GetUnitStat()).ExactInt();
            _statValueField.text = value.ToString();
            _statIcon.sprite = _statsDropdown.options[_statsDropdown.value].image;
        }

        /// <summary>
        /// Parses the field rather than the value argument. Only the upper bound of 100 applies
        /// here, so 0 or a negative entry is sent as typed, and non-numeric text throws.
        /// </summary>
        public void OnStatValueEnetered(string value)
        {
            int statValue = int.Parse(_statValueField.text);
            statValue = Math.Min(100, statValue);
            _statValueField.text = statValue.ToString();

            SendRequest();
        }
        
        UnitStat GetUnitStat()
        {
            // The caption text must exactly match a UnitStat member name, or Enum.Parse throws.
            return (UnitStat) Enum.Parse(typeof(UnitStat), _statsDropdown.captionText.text);
        }

        public void OnAddButtonClicked()
        {
            int statValue = int.Parse(_statValueField.text);
            statValue++;
            statValue = Math.Min(100, statValue);
            _statValueField.text = statValue.ToString();

            SendRequest();
        }

        public void OnDivButtonClicked()
        {
            int statValue = int.Parse(_statValueField.text);
            statValue--;
            // Minus stops at 1 and plus stops at 100: 1 stays 1, and 100 becomes 101 and is
            // clamped back to 100.
            statValue = Math.Max(1, statValue);
            _statValueField.text = statValue.ToString();
            
            SendRequest();
        }

        void SendRequest()
        {
            int newStat = int.Parse(_statValueField.text);
            UnitStat unitStat = GetUnitStat();
            int oldStat = _unit.GetStats().GetBase(unitStat).ExactInt();
            // The delta is applied locally before sending. For example, old 20 and new 25 adds 5
            // to the base stat.
            _unit.GetStats().DeltaBase(unitStat, newStat - oldStat);
            ExtendedGameRequest<SetUnitStatRequest> request = new ExtendedGameRequest<SetUnitStatRequest>(BaseRequest.Types.Type.SET_UNIT_STAT, SetUnitStatRequest.Cmd, new SetUnitStatRequest(_unit.Id, unitStat, newStat));
            ServerConnector.Instance.Send(request);
        }

        public void OnTypeValueChanged(int value)
        {
            SetStatValue();
        }
    }
}
