/*
 * Confirms putting a stored rune into a unit's equipment slot and applies the change locally. Init
 * picks the slot by the equipment type of the rune's group and fills the prompt. OnConfirmed
 * either applies a result already held in the slot's entry at once, or waits for the server's
 * insert response and applies that. While it waits, _waitingForResponse makes the dialog modal and
 * stops click-outside closing. Both paths end by hiding and asking an active UnitInfoDialog to
 * play its effect on the slot.
 */
using System.Linq;
using JetBrains.Annotations;
using Sh.Data;
using Sh.Settings;
using Sh.Storage;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ConfirmRuneInsertionDialog : BaseDialog
    {
        [SerializeField] private Text _infoText;
        [SerializeField] private GameObject _buttonsContainer;
        [SerializeField] private GameObject _throbber;
        [SerializeField] private Button _yesButton;
        [SerializeField] private Button _noButton;
        [SerializeField] private GameObject _invalidClickHandler;

        private StoredRune _rune;
        private Unit _unit;
        private bool _waitingForResponse;
        private UnitEquipment _equipment;

        [UsedImplicitly]
        public ConfirmRuneInsertionDialog()
        {
        }

        public override bool ShouldBeClosedByClickOutside()
        {
            return !_waitingForResponse;
        }

        public override bool IsModal()
        {
            return _waitingForResponse;
        }

        public void Init(StoredRune rune, Unit unit)
        {
            _rune = rune;
            _unit = unit;
            // The target slot is looked up by the equipment type of the rune's group, and its
            // StoredEquipmentCandidate gives the item name shown in the prompt.
            _equipment = unit.GetEquipmentContainer().FindEquipment(_rune.Description.GetGroup().EquipmentType);
            _infoText.text = Localization.Get("LID.Runes.Insert.Title", rune.GetName(), _equipment.StoredEquipmentCandidate.GetName());
        }

        public void OnConfirmed()
        {
            Rune stonedRune = DataHelper.Runes.GetRune(_rune.GetItemId());
            int runeGroupId = stonedRune.GroupId;
            // If the slot already holds a rune, that rune goes back to local storage as one item
            // and the server is told to extract it before the new rune is inserted.
            if (_equipment.EquipmentEntry.HasRuneId)
            {
                Rune extractedRune = DataHelper.Runes.GetRune(_equipment.EquipmentEntry.RuneId);
                Game.Instance.Location.Storage.Add(StoredItemFactory.CreateRuneCandidate(extractedRune, 1));
                ItemCommand.SendExtractRuneFromUnit(_unit.Id, stonedRune.GetGroup().EquipmentType);
            }

            // A precomputed result in the slot's entry for this rune group lets the insertion
            // apply at once; without one, the server's response supplies the result.
            EquipmentEntry.Types.ApplyRuneResult applyRune = _equipment.EquipmentEntry.ApplyRuneResultsList.FirstOrDefault(r => r.GroupId == runeGroupId);
            if (applyRune != null)
            {
                _yesButton.enabled = false;
                _noButton.enabled = false;
                // The rune is applied locally before the request is sent, so the empty callback
                // ignores the reply.
                _equipment.InsertRune(_rune.GetItemId(), applyRune);
                Game.Instance.Location.Storage.Remove(_rune.Index, 1);
                ItemCommand.SendInsertRune(_unit.Id, _rune, r => { });
                Hide();
                HighlightSlot();
            }
            else
            {
                _buttonsContainer.SetActive(false);
                _throbber.SetActive(true);
                _invalidClickHandler.SetActive(true);
                _waitingForResponse = true;
                Game.Instance.Location.Storage.Remove(_rune.Index, 1);

                // The slot chosen in Init is captured so the response is applied to it.
                ItemCommand.SendInsertRune(_unit.Id, _rune, r => { OnRuneInsertionComplete(r, _equipment); });
            }
        }

        public void OnInvalidClick()
        {
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Runes.Info.WaitingForResponse"));
        }

        private void OnRuneInsertionComplete(BaseResponse rsp, UnitEquipment equipment)
        {
            var response = rsp.GetExtension<InsertRuneResponse>(InsertRuneResponse.Cmd);
            equipment.InsertRune(_rune.GetItemId(), response.ApplyResult);
            Hide();
            HighlightSlot();
        }

        private void HighlightSlot()
        {
            // The effect is played on the rune's equipment type only if the GUI manager finds an
            // active UnitInfoDialog.
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<UnitInfoDialog>(unitInfoDialog =>
            {
                unitInfoDialog.PlayWearBestEffectOnEquipmentOfType(_rune.Description.GetGroup().EquipmentType);
            });
        }
    }
}
