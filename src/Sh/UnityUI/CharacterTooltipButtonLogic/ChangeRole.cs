/*
 * A tooltip button that promotes or demotes a member of the player's own clan. GetState and each
 * click both build a fresh role-change operation from the clan manager. They map the operation's
 * pre-check result to a button state or to an action. A successful change that would make the
 * character head asks for confirmation first, then runs the same path again without asking.
 */
using Sh.Clans;
using Sh.ServerInteraction;
using Sh.UI;
using Sh.Utils.Log;

namespace Sh.UnityUI.CharacterTooltipButtonLogic {
    public class ChangeRole : ICharacterTooltipButtonLogic {
        
        private readonly ITooltipCharacterInfo _character;
        
        /// <summary>
        /// True builds a promote operation, and false builds a demote one.
        /// </summary>
        private readonly bool _promote;

        public ChangeRole(ITooltipCharacterInfo character, bool promote) {
            _character = character;
            _promote = promote;
        }

        /// <summary>
        /// NotEnoughPlace and SubstitutionAlreadyExists gray the button out, so a click can show
        /// the reason. NotEnoughRights and any unknown result hide it.
        /// </summary>
        public CharacterTooltipButtonState GetState() {
            var operation = CreateOperation();
            if (operation == null) {
                return CharacterTooltipButtonState.Hidden;
            }                        
            var canBePerformed = operation.CanBePerformed();                                             
            switch (canBePerformed) {
                case ClanChangeRoleOperationResult.NotEnoughPlace: return CharacterTooltipButtonState.GrayedOut;
                case ClanChangeRoleOperationResult.NotEnoughRights: return CharacterTooltipButtonState.Hidden;
                case ClanChangeRoleOperationResult.SubstitutionAlreadyExists: return CharacterTooltipButtonState.GrayedOut;
                case ClanChangeRoleOperationResult.Success: return CharacterTooltipButtonState.Enabled;
            }
            Logger.Error($"ChangeRole.GetState unknown operation result {canBePerformed}");
            return CharacterTooltipButtonState.Hidden;
        }
        
        private IClanChangeRoleOperation CreateOperation() {
            IClanManager clanManager = Main.Instance.Session.ClanManager;
            // No operation is built when the player has no clan, the character has none, or their
            // clan ids differ. Callers treat null as hidden or as nothing to do.
            if (!clanManager.IsPlayerInClan()) {
                return null;
            }                                                                                                                 
            if (!_character.HasClan() || _character.ClanId != clanManager.GetPlayerClan().Id) {
                return null;
            }                                                                                                                                  
            return _promote ? clanManager.CreatePromoteOperation(_character.Id) : clanManager.CreateDemoteOperation(_character.Id);
        }

        public void PerformClick() {
            Perform(true);
        }

        private void Perform(bool showConfirm) {
            // The operation is built again instead of reused from GetState, so the check reflects
            // clan state at click time.
            var operation = CreateOperation();
            if (operation == null) {
                return;
            }
            var canBePerformed = operation.CanBePerformed();
            switch (canBePerformed) {
                case ClanChangeRoleOperationResult.NotEnoughPlace: {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Error.NotEnoughPlaceToChangeRole"));
                    break;
                }
                case ClanChangeRoleOperationResult.SubstitutionAlreadyExists: {
                    // When the substitute role has an alias, the message names it by its localized
                    // name.
                    var substituteRole = Main.Instance.Session.ClanManager.GetPlayerClanSafe().GetRole(ClanMemberRole.SUBSTITUTION);
                    if (substituteRole.HasAlias) {
                        Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Error.SubstitutionAlreadyExists.WithAlias", substituteRole.LocalizedName));
                    } else {
                        Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clans.Error.SubstitutionAlreadyExists"));
                    }
                    break;
                }
                case ClanChangeRoleOperationResult.NotEnoughRights: {
                    // Only logged here. The tooltip's click handler already returns early for
                    // hidden buttons, and GetState reports this result as hidden.
                    Logger.Error("ChangeRole not enough rights");
                    break;
                }
                case ClanChangeRoleOperationResult.Success: {
                    var nextRole = operation.GetNextRole();
                    // Only a change whose next role is HEAD asks for confirmation. Confirming
                    // calls Perform(false), which builds and checks the operation again and then
                    // performs it without asking.
                    if (showConfirm && nextRole != null && nextRole.Role == ClanMemberRole.HEAD) {
                        GuiFactory.ShowQuestion(
                            Localization.Get("LID.Clans.ConfirmChangeHead.Caption"),
                            Localization.Get("LID.Clans.ConfirmChangeHead.Text", _character.Name),
                            Localization.Get("LID.Window.Button.Ok"),
                            Localization.Get("LID.Window.Button.Cancel"),
                            () => { Perform(false); });
                    } else {
                        operation.Perform();
                    }
                    break;
                }
                default: {
                    Logger.Error("ChangeRole unexpected result");
                    break;
                }
            }
        }             
        
        public bool AfterDelimiter() {
            return false;
        }

        /// <summary>
        /// Nothing to release, because this logic subscribes to no events.
        /// </summary>
        public void Dispose() {

        }

        /// <summary>
        /// The tooltip hides before the click runs, so any confirmation or message appears after it
        /// has gone.
        /// </summary>
        public bool ShouldHideOnClick() {
            return true;
        }
    }
}
