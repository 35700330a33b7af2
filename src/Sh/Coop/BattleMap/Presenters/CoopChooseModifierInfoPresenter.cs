/*
 * Shows a dialog with details of one battle modifier for a participant at a choose-modifier point.
 * It offers previous/next navigation over that participant's modifiers and a button to select the
 * modifier shown. Show opens the dialog, and Prepare fills it and rebinds the navigation to the
 * modifier now shown, so each step rebuilds the view from the point's current list. The open
 * dialog is held in _view, which is cleared by the dialog's close callback or by CloseView. The
 * map state subscription closes the dialog once the map is finishing, and Dispose drops that
 * subscription.
 */
using System.Linq;
using Sh.Coop.BattleMap.Points;
using Sh.UI;
using Sh.UnityUI.Dialogs.Coop.BattleMap;
using Sh.Utils.Log;

namespace Sh.Coop.BattleMap.Presenters
{
    internal class CoopChooseModifierInfoPresenter
    {
        /// <summary>
        /// Both colours are passed to the modifier's GetDescription; modifier.IsBuff() picks the
        /// buff or debuff one.
        /// </summary>
        private static readonly UnityEngine.Color BuffValueColor = UIUtils.RgbaToColor(115, 219, 23, 255);
        private static readonly UnityEngine.Color DebuffValueColor = UIUtils.RgbaToColor(255, 130, 62, 255);

        private readonly ICoopChooseModifierPoint _point;
        private readonly ICoopBattleMap _battleMap;

        /// <summary>
        /// Open dialog, or null when none is shown; the select callback checks it before preparing
        /// again.
        /// </summary>
        private ICoopChooseModifierInfoViewHolder _view;

        public CoopChooseModifierInfoPresenter(ICoopChooseModifierPoint point, ICoopBattleMap battleMap)
        {
            _point = point;
            _battleMap = battleMap;

            _battleMap.OnStateChanged += HandleStateChanged;
        }

        public void Dispose()
        {
            _battleMap.OnStateChanged -= HandleStateChanged;
        }

        /// <summary>
        /// Public so the point presenter can also call it when coop time runs out.
        /// </summary>
        public void HandleStateChanged()
        {
            if (_battleMap.IsFinishing())
            {
                CloseView();
            }
        }

        public void Show(ICoopBattleModifier modifier, ICoopParticipant participant)
        {
            // Any dialog already open is closed first, so this presenter holds at most one info
            // dialog.
            CloseView();
            var dialog = Main.Instance.GuiManager.ShowDialog<CoopChooseModifierInfoDialog>();
            // Clears _view when the dialog closes by any route, so later calls skip the closed
            // view.
            dialog.AddCloseCallback(() => { _view = null; });
            _view = dialog;

            Prepare(modifier, participant);
        }

        private void Prepare(ICoopBattleModifier modifier, ICoopParticipant participant)
        {
            // The navigation closures capture the modifier being shown. Each step calls Prepare
            // again, which rebinds them to the new modifier.
            _view.SetNavigation(
                () => { HandleSelectPreviousModifier(modifier, participant); },
                () => { HandleSelectNextModifier(modifier, participant); }
            );
            PrepareModifierView(modifier, participant);
            // The list is taken fresh from the point on each Prepare and passed along with the
            // shown modifier.
            _view.SetModifiers(modifier, _point.GetModifiers(participant).ToList());
        }

        private void PrepareModifierView(ICoopBattleModifier modifier, ICoopParticipant participant)
        {
            _view.CurrentView.SetName(Localization.Get(modifier.GetNameLid()));
            _view.CurrentView.SetIcon(modifier.GetIcon());
            _view.CurrentView.SetShortDescription(Localization.Get(
                modifier.IsBuff()
                    ? "LID.Coop.ChooseModifierInfo.Buff"
                    : "LID.Coop.ChooseModifierInfo.Debuff"));
            _view.CurrentView.SetDescription(modifier.GetDescription(
                modifier.IsBuff() ? BuffValueColor : DebuffValueColor
            ));
            _view.CurrentView.SetSelectModifierHandler(
                Localization.Get("LID.Coop.ChooseModifierInfo.Select"),
                () => { HandleSelectModifier(modifier); }
            );

            // The additional info picks one case in order: point not selected; remote participant
            // with this modifier selected or not; local participant with this modifier selected;
            // otherwise null.
            if (!_point.IsSelected())
            {
                _view.CurrentView.SetAdditionalInfo(Localization.Get("LID.Coop.ChooseModifierInfo.PointNotSelected"));
                return;
            }

            // A participant whose id differs from Game.Id is treated as remote.
            if (participant.GetId() != Game.Id)
            {
                var selectedModifier = _point.GetSelectedModifier(participant);
                if (selectedModifier != null && selectedModifier.GetId() == modifier.GetId())
                {
                    _view.CurrentView.SetAdditionalInfo(
                        Localization.Get("LID.Coop.ChooseModifierInfo.Remote.Selected"));
                }
                else
                {
                    _view.CurrentView.SetAdditionalInfo(Localization.Get("LID.Coop.ChooseModifierInfo.Remote"));
                }

                return;
            }

            var selectedLocalModifier = _point.GetSelectedModifier(participant);
            if (selectedLocalModifier != null && selectedLocalModifier.GetId() == modifier.GetId())
            {
                _view.CurrentView.SetAdditionalInfo(Localization.Get("LID.Coop.ChooseModifierInfo.Selected"));
            }
            else
            {
                _view.CurrentView.SetAdditionalInfo(null);
            }
        }

        private void HandleSelectPreviousModifier(ICoopBattleModifier modifier, ICoopParticipant participant)
        {
            // The position is found by id in a freshly fetched list. If the shown modifier is no
            // longer offered, an error is logged and the view stays as it is.
            var availableModifiers = _point.GetModifiers(participant).ToList();
            var index = -1;
            for (var i = 0; i < availableModifiers.Count; i++)
            {
                if (availableModifiers[i].GetId() == modifier.GetId())
                {
                    index = i;
                    break;
                }
            }

            if (index == -1)
            {
                Logger.Error("HandleSelectPreviousModifier: index == -1");
                return;
            }

            // Wrap: with 4 modifiers and the shown one at index 0, the previous one is at index 3.
            index--;
            if (index < 0)
            {
                index = availableModifiers.Count - 1;
            }

            Prepare(availableModifiers[index], participant);
        }

        private void HandleSelectNextModifier(ICoopBattleModifier modifier, ICoopParticipant participant)
        {
            var availableModifiers = _point.GetModifiers(participant).ToList();
            var index = -1;
            for (var i = 0; i < availableModifiers.Count; i++)
            {
                if (availableModifiers[i].GetId() == modifier.GetId())
                {
                    index = i;
                    break;
                }
            }

            if (index == -1)
            {
                Logger.Error("HandleSelectNextModifier: index == -1");
                return;
            }

            // With 4 modifiers and the shown one at index 3, the next one wraps to index 0.
            index++;
            if (index >= availableModifiers.Count)
            {
                index = 0;
            }

            Prepare(availableModifiers[index], participant);
        }

        private void HandleSelectModifier(ICoopBattleModifier modifier)
        {
            // The dialog closes before any check, so a refused selection leaves it closed and only
            // shows a message.
            CloseView();
            // Selection is refused once the local participant is ready, or while the map awaits
            // server state.
            if (_point.IsReady(_battleMap.GetParticipants().GetLocal()))
            {
                Main.Instance.GuiManager.ShowMessage(
                    Localization.Get("LID.Coop.ChooseModifiersPoint.ForbiddenByReady"));
                return;
            }

            if (_battleMap.IsWaitingForServerState())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.Point.Waiting.Server"));
                return;
            }

            // The callback prepares the view for the local participant only if a dialog is open
            // when it runs.
            _point.PerformSelectModifier(modifier.GetId(), () =>
            {
                if (_view != null)
                {
                    Prepare(modifier, _battleMap.GetParticipants().GetLocal());
                }
            });
        }

        /// <summary>
        /// Does nothing when no dialog is open; otherwise it closes the dialog and clears _view.
        /// </summary>
        public void CloseView()
        {
            if (_view == null)
            {
                return;
            }

            _view.Close();
            _view = null;
        }
    }
}
