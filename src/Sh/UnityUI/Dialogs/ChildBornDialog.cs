/*
 * Runs the modal dialog shown when a unit gives birth: it shows the mother, the father and a
 * placeholder child, then lets the player confirm or change the child's name. Init fills the
 * mother, father and child parts from the pregnancy state and subscribes to the static newborn
 * event; the child's photo replaces the throbber only when that event delivers the unit. OnDestroy
 * removes the subscription again.
 */
using System;
using Sh.Audio;
using Sh.ServerInteraction;
using static Sh.ServerInteraction.UnitEntry.Types;
using Sh.Settings;
using Sh.Tutorial;
using Sh.Units;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs {
    public class ChildBornDialog:BaseDialog {
        [SerializeField] private InputField _childName;
        [SerializeField] private RawImage _childPhoto;
        [SerializeField] private ThrobberRotation _childThrobber;
        [SerializeField] private RawImage _motherPhoto;
        [SerializeField] private RawImage _fatherPhoto;
        [SerializeField] private GameObject _tapeBoy;
        [SerializeField] private GameObject _tapeGirl;
        [SerializeField] private Text _motherName;
        [SerializeField] private Text _fatherName;
        private PregnancyState _pregnancy;
        private Unit _mother;
        private Unit _child;
        private string _childNameString;

        protected void Awake() {
            // The name field stays disabled until the edit button turns it on.
            _childName.enabled = false;
        }

        public void Init(Unit mother, PregnancyState state) {
            _mother = mother;
            _pregnancy = state;
            CreateMother();
            CreateFather();
            CreateChild();
            // The handler is attached to a static event, so the matching removal in OnDestroy
            // keeps a destroyed dialog from receiving it.
            PregnancyCommands.OnProcessNewBorn += OnProcessNewBorn;
        }

        void OnDestroy() {
            PregnancyCommands.OnProcessNewBorn -= OnProcessNewBorn;
        }

        private void CreateChild() {
            _tapeBoy.SetActive(_pregnancy.Sex == Sex.MALE);
            _tapeGirl.SetActive(_pregnancy.Sex == Sex.FEMALE);
            _childPhoto.gameObject.SetActive(false);
            _childThrobber.gameObject.SetActive(true);
            // Kept as the fallback name to restore when the entry is too short and the child unit
            // has not arrived yet.
            _childNameString = _pregnancy.Name;
            _childName.text = _childNameString;
        }

        private void OnProcessNewBorn(Unit child) {
            _child = child;
            _childPhoto.gameObject.SetActive(true);
            _childThrobber.gameObject.SetActive(false);
            UnitPhotoComponent.Apply(_childPhoto, child);
        }

        private void CreateFather() {
            var fatherInfo = this._pregnancy.FatherInfo;
            var unit = Game.Instance.Location.Units.GetUnitById(fatherInfo.Id);
            // Uses Unity's object truth test, so a missing or destroyed unit takes the else
            // branch.
            if (unit) {
                UnitPhotoComponent.Apply(_fatherPhoto, unit);
            } else {
                unit = ServerInteraction.OfflineMode.OfflineUnitGenerator.CreateBanishedFather(fatherInfo.Name,
                    fatherInfo.BaseEquipmentIdsList);
                UnitPhotoComponent.Apply(_fatherPhoto, unit, UnitPhotoSettings.Default.DestroyUnit());
            }
            _fatherPhoto.transform.localScale = new Vector3(1.5f, 1.5f);
            _fatherName.text = fatherInfo.Name;
        }

        private void CreateMother() {
            _motherPhoto.transform.localScale = new Vector3(1.5f, 1.5f);
            UnitPhotoComponent.Apply(_motherPhoto, _mother, UnitPhotoSettings.Default.TurnRight());
            _motherName.text = _mother.UnitName;
        }

        public void Confirm() {
            Hide();
            string newName = BadWordsFilter.ReplaceBadWords(_childName.text.Trim());
            _childName.text = newName;
            _childName.textComponent.horizontalOverflow = HorizontalWrapMode.Wrap;
            // Too-short names show a message, restore the previous name and return before the
            // field is disabled, so it stays editable.
            if (newName.Length < GameSettings.UnitNameMinCharactersCount) {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.UnitName.CharactersLimit", GameSettings.UnitNameMinCharactersCount));
                _childName.text = _child != null ? _child.UnitName : _childNameString;
                return;
            }
            // The rename is sent to the server only when the child unit exists and the name
            // actually changed.
            if (_child != null && newName != _childNameString) {
                _child.UnitName = newName;
                UnitNameCommand.Send(_child.Id, newName);
            }
            if (_child != null) {
                // The tutorial arrow needs the child's id, so it is skipped if the newborn event
                // has not arrived.
                Main.Instance.Session.Tutorial.ScheduleSubtutorial(TutorialStepBuilder.Create().AddActionShowArrowOnUnit(_child.Id).Build());
            }
            _childName.enabled = false;
        }

        public override bool IsModal() {
            return true;
        }

        public void OnEditNameClicked() {
            _childName.enabled = true;
            _childName.caretPosition = 0;
            _childName.selectionFocusPosition = 0;
            _childName.ActivateInputField();
            _childName.Select();
        }
    }
}
