/*
 * Shows an icon for a finished stat training. Init looks up a sprite key by stat in a fixed table,
 * loads that sprite from the serialized storage, and prepares a hidden "+delta" label. OnClick
 * passes clicks to whatever callback was assigned to OnRealizeClickActivity.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;
using Sh.UI;
using Sh.Units;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.LocationObjectsElements {
  public class TrainingCompleteIcon : AnchoredUiObject {
    
    [SerializeField] private Image _statImage;
    [SerializeField] private Text _statLabel;
    [SerializeField] private SpriteStorage _spriteStorage;
    public Action OnRealizeClickActivity;

    /// <summary>
    /// Maps each trainable stat to a sprite key in the serialized SpriteStorage; stats missing from
    /// this table are handled by GetUnitStatIcon.
    /// </summary>
    private static readonly Dictionary<UnitStat, string> _unitStatToIcon = new Dictionary<UnitStat, string> {
      {UnitStat.FIGHTER, "training_complete_fighter"},
      {UnitStat.COOK, "training_complete_coock"},
      {UnitStat.TREASURER, "training_complete_treasurer"},
      {UnitStat.ALCHEMIST, "training_complete_alchemist"},
      {UnitStat.CARPENTER, "training_complete_carpenter"},
      {UnitStat.BLACKSMITH, "training_complete_blacksmith"},
      {UnitStat.SCRIBE, "training_complete_scribe"},
    };
    
    private static string GetUnitStatIcon(UnitStat stat) {
      // A missing stat is logged and returns an empty key instead of letting the dictionary
      // indexer throw.
      if (!_unitStatToIcon.ContainsKey(stat)) {
        Logger.Error(stat + ": icon not available");
        return string.Empty;
      }
      return _unitStatToIcon[stat];
    }
    
    public void SetVisibility(bool visibility) {
      gameObject.SetActive(visibility);
    }

    public void Init(Unit unit, UnitStat stat, int deltaToChange) {
      _statImage.sprite = _spriteStorage.GetSprite(GetUnitStatIcon(stat));
      // A deltaToChange of 5 gives the text "+5". The label is hidden right after, so the text
      // only shows if the label is turned on again.
      _statLabel.text = string.Format("+{0}", deltaToChange);
      _statLabel.gameObject.SetActive(false);
    }

    public void OnClick() {
      // Uses a null-conditional call, so clicks before a handler is assigned do nothing.
      OnRealizeClickActivity?.Invoke();
    }
  }
}
