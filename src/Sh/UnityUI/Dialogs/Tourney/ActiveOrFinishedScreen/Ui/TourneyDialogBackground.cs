/*
 * Shows the two side background images of the tourney dialog once the shared "tourneyBack" icon
 * has loaded, and moves them down when fewer participant rows are shown. Each image is hidden
 * while its icon loads and is made visible, with aspect preserved, in the load callback.
 * CreatePreloadRequest asks the icon cache for the same icon name ahead of time.
 */
using UnityEngine;
using UnityEngine.UI;

using Sh.ResourceLoading.Icons;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui {
	public class TourneyDialogBackground : MonoBehaviour {
		private const string TourneyBackIconName = "tourneyBack";

		[SerializeField] private Image _left;
		[SerializeField] private Image _right;

		[SerializeField] private int _defaultRowsCount = 5;
		[SerializeField] private int _defaultImageY = 30;
		[SerializeField] private float _rowHeight = 100;

		protected void Awake() {
			Load(_left);
			Load(_right);
		}

		private static void Load(Image image) {
			// Hidden until the icon arrives, so an empty image frame is not drawn.
			image.gameObject.SetActive(false);
			RawIconLoader.LoadWithImmediatelyLoadingFromBytes(image, TourneyBackIconName, () => OnIconLoaded(image));
		}

		public static IconRequest CreatePreloadRequest() {
			return Main.Instance.ResourcesManager.Icons.GetAsyncWithImmediateLoadingFromBytes(TourneyBackIconName);
		}

		private static void OnIconLoaded(Image image) {
			image.preserveAspect = true;
			image.gameObject.SetActive(true);
		}

		#region Public methods
		public void SetParticipantRowsCount(int rowsCount) {
			// Each row missing below the default lowers both images by half a row height. With
			// defaults 5 rows, Y 30 and height 100, 3 rows give 30 - 2*100/2 = -70. More rows than
			// the default never raise them above the default Y.
			float newY = _defaultImageY - Mathf.Max(0, _defaultRowsCount - rowsCount) * _rowHeight / 2f;
			RectTransform leftRT = _left.GetComponent<RectTransform>();
			leftRT.anchoredPosition = new Vector2(leftRT.anchoredPosition.x, newY);
			RectTransform rightRT = _right.GetComponent<RectTransform>();
			rightRT.anchoredPosition = new Vector2(rightRT.anchoredPosition.x, newY);
		}
		#endregion

	}
}
