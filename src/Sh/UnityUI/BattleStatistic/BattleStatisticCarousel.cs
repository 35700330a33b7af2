/*
 * Carousel of battle statistic rows whose Init can run repeatedly. After the first Init, a
 * coroutine turns off the progress animation on the rows already bound.
 */
using Sh.ServerInteraction;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.BattleStatistic
{
	public class BattleStatisticCarousel : BaseCarousel<BattleStatisticData, BattleStatisticCarouselItem>
	{
		private bool _inited = false;

		public void Init(IList<BattleStatisticData> data)
		{
			_inited = true;

			// The first call builds the carousel; later calls swap in new data and keep the
			// current scroll position by rect index.
			if (!IsInitializeComplete())
			{
				base.Init(data, null);
			}
			else
			{
				RefreshWithNewData(data, CarouselRefreshStrategy.RememberRectIndex);
			}
		}

		public void SetupClanWarLayout()
		{
			var image = GetComponent<Image>();
			image.enabled = false;

			RectTransform r = _scroll.viewport;

			Vector2 offset = Vector2.zero;
			this._scroll.viewport.offsetMax = offset;
			r.offsetMin = offset;
		}

		private void Start()
		{
			StartCoroutine(UpdateItems());
		}

		private IEnumerator UpdateItems()
		{
			// Waits for the first Init, then clears ShowAnimation on the rows in the data list at
			// that moment; rows added by later Init calls keep their flag.
			yield return new WaitUntil(() =>
			{
				return _inited;
			});

			var list = this.Carousel.GetDataList();

			if (list != null)
			{
				foreach (var item in list)
				{
					item.ShowAnimation = false;
				}
			} 
		}
	}
}
