/*
 * Plays the click sound when the Button or Toggle on the same GameObject is clicked or changes
 * value. Awake picks the control and stores matching add and remove delegates. OnEnable and
 * OnDisable run them, so the handler is registered only while the component is enabled.
 */
using Sh.Audio;
using Sh.Utils.Log;
using System;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    [UnityEngine.ExecuteInEditMode]
    [UnityEngine.DisallowMultipleComponent]
    public class ClickSound : UnityEngine.MonoBehaviour
    {
    private System.Action _onEnableAction;
    private System.Action _onDisableAction;
    private void Awake()
    {
      // The Toggle is tried only when no Button is found; with neither, Awake throws.
      var assigned = this.TryAssignToButton() || this.TryAssignToToggle();
      if (!assigned)
        throw new System.Exception("Button or Toggle required");
    }

    private void OnEnable()
    {
      if (this._onEnableAction == null)
        return;
      this._onEnableAction();
    }

    private void OnDisable()
    {
      if (this._onDisableAction == null)
        return;
      this._onDisableAction();
    }
    private void OnClick()
    {
      // Until audio is initialised, a click only logs a warning.
      if (!Main.Instance.Audio.IsInitialized())
      {
        Logger.Warning("ClickSound.OnClick data is not initialized");
                return;
      }
      Main.Instance.Audio.PlaySound(SoundIds.Click, 1f);
    }

    private bool TryAssignToButton()
    {
      var button = GetComponent<Button>();
      if (button == null)
        return false;

            // One delegate instance is captured by both lambdas, so RemoveListener gets exactly
            // what AddListener registered.
            var buttonHandler = (UnityAction)this.OnClick;
      this._onEnableAction = () => button.onClick.AddListener(buttonHandler);
      this._onDisableAction = () => button.onClick.RemoveListener(buttonHandler);
      return true;
    }

    private bool TryAssignToToggle()
    {
      var toggle = GetComponent<Toggle>();
      if (toggle == null)
        return false;

            // The new value is ignored, so turning the toggle on or off both play the sound.
            UnityAction<bool> toggleHandler = _ => this.OnClick();
      this._onEnableAction = () => toggle.onValueChanged.AddListener(toggleHandler);
      this._onDisableAction = () => toggle.onValueChanged.RemoveListener(toggleHandler);
      return true;
    }
  }

}
