/*
 * Fills one row of the constellation progress list from an item: its name, current-level
 * description, icon and level label. The icon background color shows whether the item is still at
 * level 0 and, if not, whether the viewed hero is friendly.
 */
using Sh.Heroes.SkillTree;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;
using UnityEngine;
using UnityEngine.UI;
using Sh.UI;

namespace Sh.UnityUI.Dialogs.Heroes {
  public class HeroConstellationProgressItem : MonoBehaviour {
    [SerializeField] private Text _titleLabel;
    [SerializeField] private Text _descriptionLabel;
    [SerializeField] private Text _levelLabel;
    [SerializeField] private Image _iconBg;
    [SerializeField] private Image _icon;
    
    private IHeroConstellationItem _itemData;

    public void Init(IHeroConstellationItem itemData, bool isFriendly) {
      _itemData = itemData;
      // Level 0 counts as empty. It selects both the empty-level text and the empty-slot
      // background color; any other level shows current and max level.
      var isEmpty = _itemData.GetCurrentLevel() == 0;
      if (isEmpty) {
        _levelLabel.text = Localization.Get("LID.HeroSchoolDialog.LevelEmpty");
      } else {
        _levelLabel.text = Localization.Get("LID.HeroSchoolDialog.Level", _itemData.GetCurrentLevel(), _itemData.GetMaxLevel());
      }

      _titleLabel.text = _itemData.GetLocalizedName();
      _descriptionLabel.text = _itemData.GetLocalizedDescriptionForCurrentLevel();
      _itemData.GetIconApplier().Apply(_icon, IconApplierOptions.Default.UseAutoThrobber().SetImmediatelyLoadFromBytes());
      if (isEmpty) {
        _iconBg.color = UIUtils.HexToColor(HeroGuiHelper.emptyLevelSlotBlue);
      } else {
        _iconBg.color = UIUtils.HexToColor(isFriendly ? HeroGuiHelper.lightBlue : HeroGuiHelper.redColor);
      }
    }
  }
}
