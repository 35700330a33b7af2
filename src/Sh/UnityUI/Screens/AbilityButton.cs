/*
 * Drives one ability button in a battle from a BattleAbilityData record and a BattleCalculator.
 * Init styles the frame by the ability's source and sets the icon. Update then recomputes the use
 * count, interactability, glow, material and cooldown fill every frame. Cooldown comes from the
 * getAbilityCooldown delegate, which returns the (used time, reload time) pair for an ability id,
 * or Vector2d.zero when it is ready. A press goes through OnButton, which calls OnAbility only
 * when the ability is usable. Init must run before the first Update, because every later step
 * reads the stored ability data.
 */
using System;
using BattleEmulation;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens
{
    public class AbilityButton : MonoBehaviour
    {
        [SerializeField]
        private Button _button;
        [SerializeField]
        private Image _iconImage;
        [SerializeField]
        private Image _timerImage;
        [SerializeField]
        private Image _glowImage;
        [SerializeField]
        private Text _countText;
        [SerializeField]
        private Image _countFrame;
        [SerializeField]
        private Image _buttonFrame;
        [SerializeField]
        private Color _normalColor;
        [SerializeField]
        private Color _portalColor;
        [SerializeField]
        private Color _crusadeColor;
        [SerializeField]
        private Animator _animator;

        /// <summary>
        /// Receives the ability's data on a permitted press. With no subscriber, presses are
        /// ignored before any check is made.
        /// </summary>
        public Action<BattleAbilityData> OnAbility;

        private BattleCalculator _battleCalculator;
        private BattleAbilityData _abilityData;
        private Func<int, Vector2d> _getAbilityCooldown;

        /// <summary>
        /// Valid only after Init, since it reads the stored ability data.
        /// </summary>
        public int Id { get { return _abilityData.ObjectAbilityId; } }

        public void Init(BattleCalculator battleCalculator, BattleAbilityData abilityData, string iconId, Func<int, Vector2d> getAbilityCooldown)
        {
            _abilityData = abilityData;
            _battleCalculator = battleCalculator;
            _getAbilityCooldown = getAbilityCooldown;

            _iconImage.sprite = Main.Instance.ResourcesManager.Icons.Get(iconId);

            // Crusade-purchased and portal abilities show the use-count frame and get their own
            // frame colour. Every other source hides the count and uses the normal colour.
            switch (_abilityData.SourceType)
            {
                case ServerInteraction.BattleObject.Types.AbilitySourceType.CRUSADE_PURCHASED:
                {
                    _countFrame.gameObject.SetActive(true);
                    _buttonFrame.color = _crusadeColor;
                    break;
                }
                case ServerInteraction.BattleObject.Types.AbilitySourceType.PORTAL:
                {
                    _countFrame.gameObject.SetActive(true);
                    _buttonFrame.color = _portalColor;
                    break;
                }
                default:
                {
                    _countFrame.gameObject.SetActive(false);
                    _buttonFrame.color = _normalColor;
                    break;
                }
            }

            // Applies count, interactability and materials at once, so the button is correct
            // before its first frame.
            UpdateState();
        }

        public void Blink()
        {
            _animator.Play(0);
        }

        public bool CheckAbilityData(BattleAbilityData abilityData)
        {
            // Compares by reference identity, not by value, so only the exact object passed to
            // Init matches.
            return ReferenceEquals(_abilityData, abilityData);
        }

        public void OnButton()
        {
            if (OnAbility == null) return;

            if (CanUseAbility())
            {
                OnAbility(_abilityData);
                // Refreshes right away so the count and cooldown that the handler may have changed
                // show without waiting for the next frame.
                UpdateState();
            }
        }

        private void Update()
        {
            UpdateView();
        }

        /// <summary>
        /// Runs every frame through UpdateView. It writes to the text and button only when the
        /// value differs, which avoids touching UI components that have not changed.
        /// </summary>
        private void UpdateState()
        {
            string countText = _abilityData.UseCount.ToString();
            if (!_countText.text.Equals(countText))
            {
                _countText.text = countText;
            }

            // Usable only with uses left, while the battle is in the Fight state, and while the
            // ability is not on cooldown.
            bool hasInteractable = _abilityData.UseCount > 0 && _battleCalculator.State == BattleCalculator.BattleState.Fight && !AbilityOnCooldown();
            if (_button.interactable != hasInteractable)
            {
                _button.interactable = hasInteractable;
            }

            // Glow and materials change only when the interactable state flips relative to the
            // glow. Desaturation is applied only when uses have run out, not during a cooldown.
            if (!_button.interactable && _glowImage.gameObject.activeSelf)
            {
                _glowImage.gameObject.SetActive(false);

                if (_abilityData.UseCount <= 0)
                {
                    UIUtils.SetImageMaterials(Main.Instance.MaterialsCollection.DesaturateMaterial, gameObject);
                }
            }
            else if (_button.interactable && !_glowImage.gameObject.activeSelf)
            {
                _glowImage.gameObject.SetActive(true);
                UIUtils.SetImageMaterials(Main.Instance.MaterialsCollection.DefaultUIMaterial, gameObject);
            }
        }

        private void UpdateView()
        {
            UpdateState();

            if (AbilityOnCooldown())
            {
                var cooldown = _getAbilityCooldown(_abilityData.ObjectAbilityId);
                double abilityUsedTime = cooldown.x;
                double abilityReloadTime = cooldown.y;
                double abilityReadyTime = abilityUsedTime + abilityReloadTime;

                // Gives the fraction of the reload still remaining. For example, used at 10 with a
                // reload of 5 and a battle time of 12: the ready time is 15, and (15 − 12) / 5 =
                // 0.6.
                _timerImage.fillAmount = (float)((abilityReadyTime - _battleCalculator.BattleTime) / abilityReloadTime);
            }
            else
            {
                // Resets only when some fill remains, so a finished timer is not rewritten each
                // frame.
                if (_timerImage.fillAmount > float.Epsilon)
                {
                    _timerImage.fillAmount = 0;
                }
            }
        }

        private bool CanUseAbility()
        {
            return !AbilityOnCooldown() && _abilityData.UseCount > 0;
        }

        private bool AbilityOnCooldown()
        {
            // Any non-zero pair from the delegate counts as an active cooldown.
            return _getAbilityCooldown(_abilityData.ObjectAbilityId) != Vector2d.zero;
        }
    }
}
