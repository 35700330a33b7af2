/*
 * Info dialog for the tourney ticket resource. On Awake it sets the caption to the localized
 * resource name and the icon to the "tourneyTicket" sprite with its aspect kept. It shows each
 * source block (invasions, chests, quests) only when the tourney data says tickets can be obtained
 * that way.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.Settings;

namespace Sh.UnityUI.Dialogs.Inventory
{
    public class TourneyTicketInfoDialog : BaseDialog
    {
        [SerializeField] Text _caption;
        [SerializeField] Image _icon;

        [SerializeField] GameObject _fromInvasions;
        [SerializeField] GameObject _fromChests;
        [SerializeField] GameObject _fromQuests;

        void Awake()
        {
            _caption.text = Localization.Get(DataHelper.GetResourceDescription(ResourceType.TOURNEY_TICKET).Name);
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get("tourneyTicket");
            _icon.preserveAspect = true;

            _fromInvasions.SetActive(DataHelper.Tourney.CanGetFromInvasions());
            _fromChests.SetActive(DataHelper.Tourney.CanGetFromChests());
            _fromQuests.SetActive(DataHelper.Tourney.CanGetFromQuests());
        }
    }
}
