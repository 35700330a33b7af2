/*
 * Progress panel for a room's factory, with an icon, a label and a value progress bar, anchored
 * above the room. CreateForRoom builds and positions it. One of the Init overloads then fills the
 * icon and label, and SetTime moves the bar. The string overload loads the icon asynchronously and
 * shows a throbber until the loader calls back, while the sprite overload shows the icon at once.
 */
using Sh.ResourceLoading.Icons;
using Sh.Rooms;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.LocationObjectsElements
{
    public class SpellFactoryProgressBar : MonoBehaviour
    {
        [SerializeField]
        private ValueProgressBar _progressBar;
        
        [SerializeField]
        private Image _icon;
        
        [SerializeField]
        private Text _label;

        [SerializeField] private GameObject _throbber;
        
        public static SpellFactoryProgressBar CreateForRoom(RoomBase room)
        {
            var anchored = Main.Instance.GuiFactory.CreateAnchoredUiObject<SpellFactoryProgressBar>();
            // Placed half the room's width along x, with the same height and depth offsets as
            // ObjectTimeProgress.
            anchored.GetAnchoredUiObject().Init(room.transform, new Vector3(room.GetWidthInMeters()/2, 0.3f, -0.2f));
            // The factory sort order sets how this panel stacks among other anchored UI objects.
            anchored.GetAnchoredUiObject().SetSortOrder(AnchoredUiObject.SortOrder.FACTORY_PROGRESS_BAR);
            return anchored.GetComponent();
        }

        public void Init(string icon, string text)
        {
            _icon.gameObject.SetActive(false);
            _throbber.gameObject.SetActive(true);
            // The icon stays hidden and the throbber visible until this callback runs after the
            // load.
            RawIconLoader.GetOrCreate(_icon.gameObject).Load(_icon, () =>
            {
                _icon.gameObject.SetActive(true);
                _throbber.gameObject.SetActive(false);
            }, icon);
            _label.text = text;
        }

        public void Init(Sprite icon, string text)
        {
            _icon.sprite = icon;
            _icon.gameObject.SetActive(true);
            // Hides a throbber that an earlier string Init may have left showing.
            _throbber.gameObject.SetActive(false);
            _label.text = text;
        }
        
        public void SetTime(int fullTime, int completedTime)
        {
            _progressBar.SetProgress(fullTime, completedTime);
        }

        public void Destroy()
        {
            // Destroys the whole panel object, not only this component.
            Destroy(this.gameObject);
        }
    }
}
