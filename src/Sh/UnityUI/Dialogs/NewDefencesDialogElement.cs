/*
 * Fills one row of the new-defences list from a single defend record: the attacker's name and
 * level, plus a localized outcome label coloured as a win or a loss.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
    public class NewDefencesDialogElement : MonoBehaviour
    {
        [SerializeField] private Text _name;
        [SerializeField] private Text _result;
        [SerializeField] private Text _level;

        [SerializeField] private Color _winColor;
        [SerializeField] private Color _loseColor;

        public void Init(NewDefendsResponse.Types.Defend defend)
        {
            _name.text = defend.Attacker.Name;
            _level.text = defend.Attacker.Level.ToString();
            // The outcome is inverted for display: DEFEAT shows the Victory label in the win
            // colour, while WIN and ALL_DEFEAT show Lose in the lose colour.
            switch (defend.Result)
            {
                case BattleResultType.DEFEAT:
                    _result.text = Localization.Get("LID.NewDefencesDialog.Victory");
                    _result.color = _winColor;
                    break;
                case BattleResultType.WIN:
                case BattleResultType.ALL_DEFEAT:
                    _result.text = Localization.Get("LID.NewDefencesDialog.Lose");
                    _result.color = _loseColor;
                    break;
                // Unknown results are logged and their text is blanked, and the label colour is
                // left unchanged.
                default:
                    Sh.Utils.Log.Logger.Error("NewDefencesDialogElement.Init unknown result " + defend.Result);
                    _result.text = string.Empty;
                    break;
            }
        }
    }
}
