/*
 * Fills one carousel entry from a news item. Init stores the item, looks up its description, sets
 * or hides the icon, shows the localized event text and the elapsed time, and shows the navigation
 * button only when the description has navigation entries. OnNavigationClick reads the description
 * cached by Init, so Init must run first.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
	public class NewsFeedCarouselItem : MonoBehaviour, ICarouselItem<NewsItem> {
		[SerializeField]
		private Image    _icon;
		[SerializeField]
		private Text     _description;
		[SerializeField]
		private Text     _timeAgo;
		[SerializeField]
		private Button   _navigationButton;

		public NewsFeedCarouselItem() {
		}

		public NewsItem Data { get; private set; }

		public RectTransform Rect { get; private set; }

		protected void Awake() {
			Rect = GetComponent<RectTransform>();
		}

		public NewsDescription Description;
		public virtual void Init(NewsItem data) {
			Data = data;
			// The cached description is read later by TryInitIcon and OnNavigationClick.
			Description = DataHelper.GetNewsDescription(data.DescriptionId);
			
			InitIcon();
			_description.text = Localization.Get(Description.Event.Description);
			// The elapsed time is server time minus the item time. For example, an item time of
			// 1000 and a server time of 4600 pass 3600 seconds to the formatter.
			_timeAgo.text     = DateUtils.FormatSeconds(GameTime.ServerTime - Data.Time, 2);

			_navigationButton.gameObject.SetActive(Description.NavigationCount > 0);
		}

		private void InitIcon() {
			if (TryInitIcon()) {
				return;
			}

			// The icon object is hidden when the description has no icon or the sprite lookup
			// returns null.
			_icon.gameObject.SetActive(false);
		}

		private bool TryInitIcon() {
			if (!Description.HasIcon) {
				return false;
			}

			Sprite iconSprite = Main.Instance.ResourcesManager.Icons.Get(Description.Icon);
			if (iconSprite == null) {
				return false;
			}

			_icon.sprite = iconSprite;
			return true;
		}
		
		public void OnNavigationClick() {
			if (Description.NavigationCount == 0) {
				return;
			}

			// The action hides the QuestDialog and then schedules the description's navigation
			// list as a subtutorial.
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<QuestDialog>(dialog => {
				dialog.Hide(true);
				Main.Instance.Session.Tutorial.ScheduleSubtutorial(Description.NavigationList);
			});
		}

		public virtual void Clear() {
		}

		protected void OnDestroy() {
		}

		public virtual void Destroy() {
			Destroy(gameObject);
		}
	}
}
