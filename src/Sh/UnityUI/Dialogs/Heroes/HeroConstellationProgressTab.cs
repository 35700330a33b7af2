/*
 * One constellation tab: Init sets its icon and caption. Whenever its toggle turns on, the tab
 * passes the constellation id to the callback supplied by the dialog.
 */
using Sh.Heroes.SkillTree;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Heroes {
  public class HeroConstellationProgressTab : MonoBehaviour {
    [SerializeField] private Text _titleLabelSelect;
    [SerializeField] private Text _titleLabelUnselect;
    [SerializeField] private Image _icon;
    [SerializeField] private Toggle _toggle;

    public delegate void ClickDelegate(int id);

    private ClickDelegate _onClick;
    private IHeroConstellation _constellation;

    public void Init(IHeroConstellation constellation, ClickDelegate onCLick, SpriteStorage spriteStorage) {
      _constellation = constellation;
      // The icon comes from the sprite storage, keyed by the resource description of the
      // constellation's token resource type.
      _icon.sprite = spriteStorage.GetSprite(DataHelper.GetResourceDescription(_constellation.GetTokenResourceType()).Icon);
      // Both labels get the same caption. RefreshTitle then shows only the one that matches the
      // toggle state.
      _titleLabelSelect.text = constellation.GetLocalizedCaption();
      _titleLabelUnselect.text = constellation.GetLocalizedCaption();
      _onClick = onCLick;
      RefreshTitle();
    }

    protected void Awake() {
      // The listener is added once per instance. A change that arrives before Init finds no
      // callback and only refreshes the labels.
      _toggle.onValueChanged.AddListener(OnValueChanged);
    }

    private void OnValueChanged(bool value) {
      // Turning a tab off calls no callback, so only the newly selected tab triggers a page
      // refresh. The labels update in both cases.
      if (value && _onClick != null) {
        _onClick(GetConstellationId());
      }

      RefreshTitle();
    }

    public int GetConstellationId() {
      return _constellation.GetId();
    }

    public Toggle GetToggle() {
      return _toggle;
    }

    private void RefreshTitle() {
      var isOn = _toggle.isOn;
      _titleLabelSelect.gameObject.SetActive(isOn);
      _titleLabelUnselect.gameObject.SetActive(!isOn);
    }
  }
}
