/*
 * Unity UI slot for one unit skill. When the skill is applied, or present while IsNotAppliedShow
 * is set, it shows the skill's icon and rarity stars; otherwise it shows a level label and an
 * empty or lock image. SetSkill and RemoveSkill change the state and then call Refresh, which
 * picks the view. A click tries to apply a present, unapplied skill and then notifies
 * onClickDelegate subscribers.
 */
using System.Collections;
using Sh.Settings;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;
using Toggle = Sh.UI.Toggle;

namespace Sh.UnityUI {
  public class InventorySkill : MonoBehaviour {
    public delegate void OnClickDelegate(InventorySkill inventorySkill);
    public event OnClickDelegate onClickDelegate;

    [SerializeField]
    private Image _emptyIcon;

    [SerializeField]
    private Image _icon;

    [SerializeField]
    private Text _lvlLabel;

    [SerializeField]
    private GridLayoutGroup _rarityLayout;

    [SerializeField]
    private Sprite _rareSprite;

    [SerializeField]
    private Text idLabel;

    [SerializeField]
    private Image _lockImage;

    /// <summary>
    /// Refresh reads this flag only when it runs, so set it before SetSkill or RemoveSkill for it
    /// to take effect.
    /// </summary>
    public bool IsNotAppliedShow { get; set; }
    public int StatValue { get; set; }
    public Unit Unit { get; set; }
    public UnitSkill UnitSkill { get; private set; }
    public void SetSkill(UnitSkill unitSkill) {
      UnitSkill = unitSkill;
      Refresh();
    }

    public void RemoveSkill() {
      UnitSkill = null;
      // -1 is the sentinel that Refresh shows as an empty level label.
      StatValue = -1;
      Refresh();
    }

    public bool IsEmpty() {
      return UnitSkill == null || UnitSkill.IsEmpty();
    }

    public bool IsApplied() {
      return UnitSkill != null && UnitSkill.IsApplied();
    }

    private void Refresh() {
      // The full view is chosen for an applied skill, or for a present but unapplied skill when
      // IsNotAppliedShow is true.
      if ((!IsEmpty() && IsNotAppliedShow) || IsApplied()) {
        _emptyIcon.gameObject.SetActive(false);
        _lockImage.gameObject.SetActive(false);
        _icon.gameObject.SetActive(true);
        _lvlLabel.gameObject.SetActive(false);
        _icon.sprite =
          Main.Instance.ResourcesManager.Icons.Get(UnitSkill.Skill.Icon);
        InitRarity();
      } else {
        _lvlLabel.gameObject.SetActive(true);
        _lvlLabel.text = StatValue == -1 ? string.Empty : StatValue.ToString();
        bool isEmpty = IsEmpty();
        // A present but unapplied skill shows the pulsing empty icon; no skill at all shows the
        // lock image.
        _emptyIcon.gameObject.SetActive(!isEmpty);
        _lockImage.gameObject.SetActive(isEmpty);
        _icon.gameObject.SetActive(false);
        for (var i = 0; i < _rarityLayout.transform.childCount; i++) {
          Destroy(_rarityLayout.transform.GetChild(i).gameObject);
        }
        if (!IsEmpty()) {
          // The coroutine keeps pulsing until the skill is applied or removed.
          StartCoroutine(PingPongColor());
        }
      }
      if (GameSettings.DebugMode && !IsEmpty()) {
        idLabel.gameObject.SetActive(true);
        idLabel.text = "id: " + UnitSkill.Skill.Id;
      } else {
        idLabel.gameObject.SetActive(false);
      }
    }

    private IEnumerator PingPongColor() {
      while (!IsEmpty() && !IsApplied()) {
        // PingPong goes from 0 to 1 and back every two seconds; at Time.time 1.5 it gives 0.5, a
        // mid grey.
        float delta = Mathf.PingPong(Time.time, 1f);
        _emptyIcon.color = new Color(delta, delta, delta, 1f);
        yield return new WaitForEndOfFrame();
      }
    }

    private void InitRarity() {
      if (UnitSkill == null || UnitSkill.IsEmpty()) return;
      UI.UIUtils.DestroyChildren(_rarityLayout.transform);
      // The loop runs rarity + 1 times, so enum value 0 gives one star and 2 gives three.
      var rarity = (int) GetRarity();
      for (var i = 0; i <= rarity; i++) {
        var star = new GameObject("rareStar " + (i + 1));
        Image image = star.AddComponent<Image>();
        image.sprite = _rareSprite;
        star.transform.SetParent(_rarityLayout.transform, false);
      }
    }

    private Rarity GetRarity() {
      if (UnitSkill == null || UnitSkill.IsEmpty()) return Rarity.COMMON;
      switch (UnitSkill.Skill.Type) {
        case Skill.Types.Type.LOCATION_SKILL:
          return UnitSkill.GetLocationGrade().Rarity;
        case Skill.Types.Type.BATTLE_SKILL:
          return UnitSkill.GetBattleGrade().Rarity;
        default:
          return Rarity.COMMON;
      }
    }

    public virtual void OnClick() {
      TryShowTooltip();
      TryApplySkill();
      if (onClickDelegate != null) {
        onClickDelegate(this);
      }
    }

    private void TryApplySkill() {
      if (!ApplyingNeeded()) {
        return;
      }
      if (Unit.InQueue) {
        Main.Instance.GuiManager.ShowMessage(
          Localization.Get("LID.HeroNotInCastle"));
      } else {
        // The server gets the unit id and StatValue, the level this slot was set with.
        ServerInteraction.TrainingSkillCompleteCommand.Send(Unit.Id, StatValue);
        Main.Instance.Audio.PlaySound("UI_Click_Collect");
        // This rebuilds the stored proto with Applied set, so IsApplied turns true locally and the
        // Refresh below shows the icon view.
        UnitSkill.Load(UnitSkill.StoredSkill.ToBuilder().SetApplied(true).Build());
      }
      Refresh();
      // This check runs whether or not the command was sent, including when the hero was queued.
      if (!Unit.GetAllSkillsContainer().HasNotAppliedSkills()) {
        Destroy(Unit.GetComponent<global::Units.TrainingSkillComponent>());
      }
    }
    private bool ApplyingNeeded() {
      return Unit != null && !IsEmpty() && !IsApplied();
    }

    private void TryShowTooltip() {
    }
  }
}
