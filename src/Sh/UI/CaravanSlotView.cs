/*
 * Displays one caravan slot with its travel time and either its rewards text or, when the caravan
 * grade is too low, a lock and the required grade. Clicking a blocked slot shows that requirement
 * as a message instead of selecting the slot. Otherwise the slot index goes to the select
 * callback, and the owner shows the send button through SetSelected. The send button reports the
 * same index through the send callback.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using System;
using UnityEngine;

namespace Sh.UI
{
  using UnityEngine.UI;
  using Text = UnityEngine.UI.Text;

  public class CaravanSlotView : MonoBehaviour
  {
    [SerializeField]
    private Text _time;

    [SerializeField]
    private Text _description;

    [SerializeField]
    private Image _lockImage;

    [SerializeField]
    private RectTransform _sendButon;

    Action<int> _onSelectedAction;
    Action<int> _onSendAction;
    ZoneCaravanSlot _slot;
    private bool _blocked;

    public void OnClick()
    {
      if (_blocked)
      {
        Main.Instance.GuiManager.ShowMessage("Требуется " + _slot.RequiredCaravanGrade + " уровень каравана!");
        return;
      }

      if(_onSelectedAction != null)
      {
        _onSelectedAction(_slot.Index);
      }  
    }

    public void SetSelected(bool selected)
    {
      _sendButon.gameObject.SetActive(selected);
    }

    public void SendButtonClicked()
    {
      if (_onSendAction != null)
      {
        _onSendAction(_slot.Index);
      }
    }

    public void Init(ZoneCaravanSlot slot, CaravanStateResponse.Types.SlotRewards slotReward, bool blocked, Action<int> onSelect, Action<int> onSend)
    {
      _onSelectedAction = onSelect;
      _onSendAction = onSend;
      _slot = slot;
      _blocked = blocked;

      _lockImage.gameObject.SetActive(blocked);
      _time.text = DateUtils.FormatSeconds(slot.TravelTime, 2);

      if (blocked)
        _description.text = "Требуется " + slot.RequiredCaravanGrade + " уровень каравана!";
      else
        _description.text = CreateTextRewards(slotReward);
    }
    
    /// <summary>
    /// Each reward adds its type on its own line followed by its description; with no rewards the
    /// text is empty.
    /// </summary>
    private string CreateTextRewards(CaravanStateResponse.Types.SlotRewards slotReward)
    {
      var textData = string.Empty;
      foreach (var reward in slotReward.RewardsList)
      {
        textData = textData + reward.Type + ":\n";
        textData += reward.GetRewardDescription();
      }
      return textData;
    }

    public int GetSlotIndex()
    {
      return _slot.Index;
    }
  }
}
