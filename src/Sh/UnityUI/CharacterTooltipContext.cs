/*
 * Decides, per tooltip type, which buttons a character tooltip shows, and builds each button's
 * logic only when it is first asked for. GetButtonLogic checks the buttons hidden by hand, then a
 * cache. On a miss, HasButton says whether the type has that button, and CreateLogic builds it
 * from the current back action, hide-all-dialogs flag and clan-dialog action. Changing one of
 * those settings, or calling Clear, disposes and drops every cached logic, so the next request
 * rebuilds it with the new values. HideTooltip does nothing until ArmForTooltip has given it an
 * action.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.UnityUI.CharacterTooltipButtonLogic;

namespace Sh.UnityUI {

    /// <summary>
    /// What a CharacterTooltip shows: the head (a character or a clan) and, by the context's type,
    /// the logic behind each of its buttons.
    /// </summary>
    public class CharacterTooltipContext {

        /// <summary>
        /// Picks the button set in HasButton; ClanInfo also makes ShowFullHead return false.
        /// </summary>
        public enum Type {
            Default,
            Clan,
            FakeVisit,
            ProfileAndVisit,
            ClanInfo,
        }

        /// <summary>
        /// HasButtons probes every value, so a new button needs a case in both HasButton and
        /// CreateLogic.
        /// </summary>
        public enum ButtonType {
            Profile,
            Visit,
            AboutClan,
            Promote,
            Demote,
            Kick,
            InviteToClan,
        }

        /// <summary>
        /// The logic of a button that the context does not show.
        /// </summary>
        private class HiddenButton : ICharacterTooltipButtonLogic {
            public CharacterTooltipButtonState GetState() { return CharacterTooltipButtonState.Hidden; }
            public void PerformClick() { }
            public bool AfterDelimiter() { return false; }
            public void Dispose() { }
            public bool ShouldHideOnClick() { return true; }
        }

        /// <summary>
        /// The head of a clan tooltip: the clan's name and id, no character.
        /// </summary>
        private class ClanOnlyInfo : ITooltipCharacterInfo {
            public ClanOnlyInfo(string clanName, int clanId) {
                Name = clanName;
                ClanId = clanId;
            }
            public string Name { get; private set; }
            /// <summary>
            /// Level, rating and id are always zero, the role is NO_ROLE and HasClan always returns
            /// true, since the head is a clan and not a character.
            /// </summary>
            public int Level { get { return 0; } }
            public int Rating { get { return 0; } }
            public int Id { get { return 0; } }
            public bool HasClan() { return true; }
            public int ClanId { get; private set; }
            public ClanMemberRole ClanMemberRole { get { return ClanMemberRole.NO_ROLE; } }
            public CopiedLocationChanges Changes { get { return null; } }
        }

        /// <summary>
        /// One shared instance stands for every hidden button; its Dispose does nothing, so
        /// ClearLogics can dispose it any number of times.
        /// </summary>
        private static readonly ICharacterTooltipButtonLogic Hidden = new HiddenButton();

        private readonly Type _type;

        private readonly ITooltipCharacterInfo _character;

        /// <summary>
        /// Buttons hidden by hand win over the type's set; nothing in this class ever removes one.
        /// </summary>
        private readonly HashSet<ButtonType> _hiddenButtons = new HashSet<ButtonType>();

        /// <summary>
        /// Holds built logics and also Hidden for buttons the type lacks, so each entry is built
        /// once until ClearLogics runs.
        /// </summary>
        private readonly Dictionary<ButtonType, ICharacterTooltipButtonLogic> _logics = new Dictionary<ButtonType, ICharacterTooltipButtonLogic>();

        private Action _backAction;

        private Action _hideClanDialogAction;

        private Action _hideTooltipAction;

        /// <summary>
        /// Read only when the AboutClan logic is built, which is why its setter clears the cache.
        /// </summary>
        private bool _hideAllDialogsOnAboutClan = true;

        public CharacterTooltipContext(Type type, ITooltipCharacterInfo character) {
            _type = type;
            _character = character;
        }

        public static CharacterTooltipContext CreateDefault(Character character) {
            return new CharacterTooltipContext(Type.Default, new TooltipCharacterInfo(character));
        }

        public static CharacterTooltipContext CreateDefaultWithCopyChanges(Character character, CopiedLocationChanges changes) {
            return CreateWithCopyChangesAndType(character, changes, Type.Default);
        }

        public static CharacterTooltipContext CreateWithCopyChangesAndType(Character character, CopiedLocationChanges changes, Type type) {
            return new CharacterTooltipContext(type, new TooltipCharacterInfo(character, changes));
        }

        public static CharacterTooltipContext CreateForClanInfo(string clanName, int clanId, Action backAction) {
            var context = new CharacterTooltipContext(Type.ClanInfo, new ClanOnlyInfo(clanName, clanId));
            // Goes through SetBackAction, whose ClearLogics is harmless here because the cache is
            // still empty.
            context.SetBackAction(backAction);
            return context;
        }

        /// <summary>
        /// The clan of a profile's owner; the clan dialog, once closed, runs hideClanDialogAction.
        /// </summary>
        public static CharacterTooltipContext CreateForClanInfoFromProfile(ProfileData profile, Action backAction, Action hideClanDialogAction) {
            var context = CreateForClanInfo(profile.ClanInfo.Name, profile.ClanInfo.Id, backAction);
            // Set straight on the field; no logic has been built yet, so the AboutClan logic will
            // still receive it.
            context._hideClanDialogAction = hideClanDialogAction;
            return context;
        }

        public string Name { get { return _character.Name; } }

        public int Level { get { return _character.Level; } }

        public int Rating { get { return _character.Rating; } }

        public bool ShowFullHead() {
            // Returns false only for ClanInfo, whose head is a ClanOnlyInfo with zero level and
            // rating.
            return _type != Type.ClanInfo;
        }

        public void SetBackAction(Action backAction) {
            _backAction = backAction;
            // Logics built earlier hold the old action, so they are disposed and then rebuilt on
            // demand.
            ClearLogics();
        }

        public void SetHideAllDialogsOnAboutClan(bool hide) {
            _hideAllDialogsOnAboutClan = hide;
            ClearLogics();
        }

        public void HideButtonByType(ButtonType type) {
            // The cache needs no clearing here, because GetButtonLogic checks this set before the
            // cache.
            _hiddenButtons.Add(type);
        }

        public bool HasButtons() {
            // Builds and caches every button's logic as a side effect. Example: a FakeVisit
            // context with Visit hidden by hand returns false, since every button then resolves to
            // Hidden.
            foreach (ButtonType type in Enum.GetValues(typeof(ButtonType))) {
                if (GetButtonLogic(type).GetState() != CharacterTooltipButtonState.Hidden) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A clan member's buttons depend on the player's clan, so a change of it hides the tooltip.
        /// </summary>
        public bool HideOnClanEvent() {
            return _type == Type.Clan;
        }

        /// <summary>
        /// Gives the context the way to hide the tooltip that shows it.
        /// </summary>
        public void ArmForTooltip(Action hideTooltipAction) {
            _hideTooltipAction = hideTooltipAction;
        }

        public void Clear() {
            // After Clear, HideTooltip does nothing until ArmForTooltip runs again.
            _hideTooltipAction = null;
            ClearLogics();
        }

        public ICharacterTooltipButtonLogic GetButtonLogic(ButtonType type) {
            if (_hiddenButtons.Contains(type)) {
                return Hidden;
            }
            ICharacterTooltipButtonLogic logic;
            if (!_logics.TryGetValue(type, out logic)) {
                // A button outside the type's set is cached as Hidden as well, so HasButton runs
                // once per button while the cache lives.
                logic = HasButton(type) ? CreateLogic(type) : Hidden;
                _logics[type] = logic;
            }
            return logic;
        }

        private bool HasButton(ButtonType type) {
            switch (_type) {
                case Type.Default:
                    return type == ButtonType.Profile || type == ButtonType.Visit || type == ButtonType.AboutClan || type == ButtonType.InviteToClan;
                case Type.Clan:
                    return type == ButtonType.Profile || type == ButtonType.Visit || type == ButtonType.Promote || type == ButtonType.Demote || type == ButtonType.Kick;
                case Type.FakeVisit:
                    return type == ButtonType.Visit;
                case Type.ProfileAndVisit:
                    return type == ButtonType.Profile || type == ButtonType.Visit;
                case Type.ClanInfo:
                    return type == ButtonType.AboutClan;
            }
            // Reached only by a Type value that has no case.
            return false;
        }

        private ICharacterTooltipButtonLogic CreateLogic(ButtonType type) {
            switch (type) {
                case ButtonType.Profile: return new Profile(_character, _backAction);
                case ButtonType.Visit: return new Visit(_character);
                // Receives the HideTooltip method, not the current action, so it uses whatever
                // action is armed at the moment it calls back.
                case ButtonType.AboutClan: return new AboutClan(_character, _backAction, HideTooltip, _hideAllDialogsOnAboutClan, _hideClanDialogAction);
                // Promote and Demote share ChangeRole and differ only by the flag.
                case ButtonType.Promote: return new ChangeRole(_character, true);
                case ButtonType.Demote: return new ChangeRole(_character, false);
                case ButtonType.Kick: return new Kick(_character);
                case ButtonType.InviteToClan: return new InviteToClan(_character);
            }
            return Hidden;
        }

        private void HideTooltip() {
            if (_hideTooltipAction != null) {
                _hideTooltipAction();
            }
        }

        private void ClearLogics() {
            // Each logic is disposed before the cache is emptied, so none is dropped while still
            // holding resources.
            foreach (var logic in _logics.Values) {
                logic.Dispose();
            }
            _logics.Clear();
        }
    }
}
