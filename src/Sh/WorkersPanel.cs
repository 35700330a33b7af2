/*
 * Shows free and total workers, shows a warning while upgrades are still possible, and hides the
 * add button at the worker cap. Refresh runs on Start and whenever it is called. ShowTooltip
 * relies on the flag that Refresh last computed.
 */
using Sh.Activities;
using Sh.Rooms;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Screens.Components;
using Sh.UnityUI.GuiSystem;
using WorkersStateTooltip = Sh.UnityUI.WorkersStateTooltip;
using UnityEngine;
using UnityEngine.UI;

namespace Sh
{
    public class WorkersPanel : MonoBehaviour
    {
        [SerializeField] private Text _workersText;
        [SerializeField] private RectTransform _addButton;
        [SerializeField] private Image _warningImage;

        private bool _allWasBuilt;
        /// <summary>
        /// -1 differs from any non-negative count, so the first Refresh always writes the text.
        /// </summary>
        private int _freeWorkers = -1;
        private int _maxWorkers = -1;

        public void Refresh()
        {
            _allWasBuilt = CheckForAllWasBuilt();
            // The warning state is updated before the early return, so it changes even when the
            // worker numbers do not.
            _warningImage.gameObject.SetActive(!_allWasBuilt);

            // The text is rebuilt only when the free or total worker count differs from the cached
            // pair.
            if (Game.Instance.Location.ActivityManager.GetFreeWorkersForDisplay() == _freeWorkers &&
                Game.Instance.Location.WorkersCount == _maxWorkers)
            {
                return;
            }

            _freeWorkers = Game.Instance.Location.ActivityManager.GetFreeWorkersForDisplay();
            _maxWorkers = Game.Instance.Location.WorkersCount;
            _workersText.text = _freeWorkers + "/" + Game.Instance.Location.WorkersCount;

            // Once the count equals the maximum, the add button is hidden, and nothing here shows
            // it again.
            if (Game.Instance.Location.WorkersCount == DataHelper.GetMaxPossibleWorkersCount())
            {
                _addButton.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// True only when no room can be upgraded right now and no activities hold rooms.
        /// </summary>
        private bool CheckForAllWasBuilt()
        {
            bool allWasBuilt = WorkersStateTooltip.GetPossibleRooms().Count == 0;
            allWasBuilt = allWasBuilt && Game.Instance.Location.ActivityManager.GetRoomsFromActivities().Count == 0;

            return allWasBuilt;
        }

        private void Start()
        {
            Refresh();
        }

        public void ShowOffer()
        {
            Main.Instance.GuiManager.ShowDialog<BuyWorkerDialog>();
        }

        public void ShowTooltip()
        {
            // Uses _allWasBuilt from the last Refresh. When nothing is left to build, no tooltip
            // opens.
            if (_allWasBuilt)
            {
                return;
            }
            
            Main.Instance.GuiManager.ShowTooltip<WorkersStateTooltip>(Game.Instance.GetMainScreen(), Vector3.zero);
        }
    }
}
