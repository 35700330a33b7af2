/*
 * Localizes the update text and, on confirm, opens the store only if an update is flagged
 * available, hiding the dialog either way.
 */
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
  public class UpdateGameDialog : BaseDialog
  {
    [SerializeField] private Text _descriptionLabel;

    private void Awake()
    {
      _descriptionLabel.text = Localization.Get("LID.Update.Game.Description.GooglePlay");
    }

    public void OnUpdateClicked()
    {
      if (ClientVersionCommand.IsUpdateInStoreAvailable)
      {
        DeviceUtils.OpenStoreOnApplication();
      }
      Hide(true);
    }
  }
}
