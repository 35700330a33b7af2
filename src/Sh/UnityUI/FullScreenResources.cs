/*
 * Keeps a set of resource progress bars in step with a LocationResourcesCollection. SetResources
 * subscribes to the collection's change event, and each change refreshes the matching bar, either
 * at once or through a coroutine that waits a frame. If a collect effect was registered for that
 * type, the coroutine holds the animated update until the effect reports a hit or destruction.
 * Whether a bar shows depends on the location state, the resource's max and a swappable visibility
 * policy. SetResources must come before any update; otherwise a bar is hidden with a warning.
 */
using System.Collections;
using System.Collections.Generic;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.ProgressBars;
using Sh.UnityUI.Screens.BattleMap;
using Sh.Utils;
using Sh.Utils.Log;
using Sh.VisualEffects;
using UnityEngine.UI;
using UnityEngine;

namespace Sh.UnityUI
{
	public class FullScreenResources : MonoBehaviour
	{
		[SerializeField] private Button _diamondsButton;
		[SerializeField] private CanvasGroup _canvasGroup;
		[SerializeField] private RectTransform _gridTransform;
		[SerializeField] private ResourceProgressBar[] _resourceProgressBars;
		[SerializeField] private RectTransform _holderRectTransform;

		/// <summary>
		/// Each effect here drives only the next animated update of its type and is then removed.
		/// </summary>
		private readonly Dictionary<ResourceType, ResourceCollectEffect> _collectEffects = new Dictionary<ResourceType, ResourceCollectEffect>();
		private bool _animateProgressOnStart;
		private bool _showInVisitNeeded = true;
		private LocationResourcesCollection _resources;
		/// <summary>
		/// The default policy shows every type except ether.
		/// </summary>
		private IFullScreenResourcesVisibility _visibility = AllResourcesVisibility.Instance;

		protected void Awake()
		{
			foreach (var bar in _resourceProgressBars)
			{
				// All bars start hidden and are shown by OnResourceChanged once resources and the
				// policy allow it.
				bar.gameObject.SetActive(false);
			}

			// No safe-area inset until SetUseSafeFields asks for one.
			_holderRectTransform.offsetMax = Vector2.zero;
		}

		public void SetAnimateProgressOnStart(bool animate)
		{
			_animateProgressOnStart = animate;
		}

		public void SetShowInVisitNeeded(bool show)
		{
			_showInVisitNeeded = show;
		}

		public void SetVisible(bool visible)
		{
			_canvasGroup.alpha = visible ? 1 : 0;

			// When the panel is shown again, bars active in the hierarchy are refreshed without
			// animation.
			if (visible && _resources != null)
			{
				foreach (var pb in _resourceProgressBars)
				{
					if (pb.gameObject.activeInHierarchy)
					{
						OnResourceChanged(pb.ResourceType, false);
					}
				}
			}
		}

		public void MoveDiamondsToFirstGrid()
		{
			var progressBar = GetProgressBar(ResourceType.DIAMOND);

			if (progressBar == null)
			{
				return;
			}

			var layoutElement = progressBar.GetComponent<LayoutElement>();

			if (layoutElement == null)
			{
				return;
			}

			// Clearing ignoreLayout lets the grid place the diamonds bar along with the other
			// bars.
			layoutElement.ignoreLayout = false;
		}

		public void SetResourcesVisibility(IFullScreenResourcesVisibility value)
		{
			_visibility = value;
			foreach (var progressBar in _resourceProgressBars)
			{
				if (progressBar == null)
				{
					continue;
				}
				
				// Each bar's visibility is checked again under the new policy, and bars that end
				// up on get their values at once.
				progressBar.gameObject.SetActive(ShouldBeVisible(progressBar.ResourceType));
				
				if (progressBar.gameObject.activeSelf)
				{
					OnResourceChanged(progressBar.ResourceType, false);
				}
			}
		}

		public void SetGridAnchoredPositionX(float anchoredPositionX)
		{
			var pos = _gridTransform.anchoredPosition;
			pos.x = anchoredPositionX;
			_gridTransform.anchoredPosition = pos;
		}

		public void RemoveDiamonds()
		{
			foreach (var pb in _resourceProgressBars)
			{
				if (pb == null || pb.ResourceType != ResourceType.DIAMOND)
				{
					continue;
				}

				// Only the first diamonds bar is destroyed. The array still holds it, and it
				// compares equal to null from then on, which the null checks in these loops skip.
				Destroy(pb.gameObject);
				return;
			}
		}

		public void SetDiamondsButtonVisible(bool visible)
		{
			_diamondsButton.gameObject.SetActive(visible);
		}

		public void SetResources(LocationResourcesCollection resources)
		{
			_resources = resources;
			// Later changes arrive through the one-argument overload and are always animated.
			_resources.OnResourceChanged += OnResourceChanged;
		}

		public void SetCollectEffect(ResourceType rt, ResourceCollectEffect effect)
		{
			// Replaces any effect already registered for this type.
			_collectEffects[rt] = effect;
		}
		
		protected void Start()
		{
			// Without a Game instance the bars stay hidden and get no tap handlers.
			if (Game.Instance == null)
			{
				return;
			}
			
			foreach (var b in _resourceProgressBars)
			{
				b.OnTapAction += ShowResourceHint;
				if (_animateProgressOnStart)
				{
					// Sets the bar to 0 of 1 so the start animation grows from empty.
					b.SetProgress(1, 0);
				}
				OnResourceChanged(b.ResourceType, _animateProgressOnStart);
			}
		}
		
		protected void OnDestroy()
		{
			if (_resources != null)
			{
				_resources.OnResourceChanged -= OnResourceChanged;
			}
			StopAllCoroutines();
		}

		private void OnResourceChanged(ResourceType resource)
		{
			OnResourceChanged(resource, true);
		}

		private void OnResourceChanged(ResourceType resource, bool animate)
		{
			var progressBar = GetProgressBar(resource);

			if (progressBar == null)
			{
				return;
			}

			if (_resources == null)
			{
				Sh.Utils.Log.Logger.Warning("first call SetResources!");
				// Without a collection there are no values to show, so the bar is hidden.
				progressBar.gameObject.SetActive(false);
				return;
			}

			progressBar.gameObject.SetActive(ShouldBeVisible(resource));

			if (!progressBar.gameObject.activeSelf)
			{
				return;
			}

			var max = GetBarMax(resource);
			var current = _resources.Current.Opt(resource, 0);

			// Coroutines run only on active objects, so a bar inactive in the hierarchy is set
			// directly instead.
			if (animate && progressBar.gameObject.activeInHierarchy)
			{
				StartCoroutine(PlayProgressAnimation(resource));
			}
			else
			{
				progressBar.SetProgress(max, current);
			}
		}

		private IEnumerator PlayProgressAnimation(ResourceType type)
		{
			// Waits one frame, then looks the bar up again before touching it.
			yield return null;
			var pb = GetProgressBar(type);

			if (_collectEffects.ContainsKey(type) && 
				_collectEffects[type] != null)
			{
				// The handler reads the values when the effect fires, so the bar animates to the
				// amount at that moment, not the amount when it was registered.
				_collectEffects[type].OnHitOrDestroyed += () =>
				{
					if (pb == null)
					{
						return;
					}
					var duration = 1.5f;
					var max = GetBarMax(type);
					var current = _resources.Current.Opt(type, 0);
					if (pb.gameObject.activeInHierarchy)
					{
						// A small change animates faster: a difference of 8 gives 0.8 seconds,
						// while 0 or anything over 15 keeps the 1.5 second default.
						var diff = Mathf.Abs(current - pb.CurrentValue);
						if (diff > 0 && diff <= 15)
						{
							duration = diff / 10f;
						}
						pb.SetProgressAnimated(max, current, duration);
					}
					else
					{
						pb.SetProgress(max, current);
					}
				};
				// The effect is removed right after the handler is attached, so later changes of
				// this type take the else branch.
				_collectEffects.Remove(type);
			}
			else
			{
				var max = GetBarMax(type);
				var current = _resources.Current.Opt(type, 0);
				pb.SetProgressAnimated(max, current, 1.5f);
			}
		}

		/// <summary>
		/// A bar's max: diamonds have no cap here, so their bar reads full (250 diamonds gives 250
		/// of 250).
		/// </summary>
		private int GetBarMax(ResourceType type)
		{
			return type == ResourceType.DIAMOND ? _resources.Current.Opt(type, 0) : _resources.Max.Opt(type, 0);
		}

		public ResourceProgressBar GetProgressBar(ResourceType type)
		{
			// Returns the first bar of the type, or null if there is none.
			foreach (var b in _resourceProgressBars)
			{
				if (b.ResourceType == type)
				{
					return b;
				}
			}

			return null;
		}

		public Vector3 GetResourceIconPosition(ResourceType type)
		{
			var progressBar = GetProgressBar(type);

			if (progressBar == null)
			{
				return Vector3.zero;
			}
			
			// GetWorldCorners fills bottom-left, top-left, top-right and bottom-right, so corners
			// 0 and 2 span the rect, and the centre is their midpoint in world space.
			var corners = new Vector3[4];
			progressBar.GetResourcePoint().GetWorldCorners(corners);
			var rect = new Rect(corners[0], corners[2] - corners[0]);
			return rect.center;
		}

		private void ShowResourceHint(BaseProgressBar progressBar)
		{
			ScreenHUD.ShowResourceHint(progressBar, GetComponentInParent<GuiBase>());
		}

		public void OnDiamondsClick()
		{
			Main.Instance.GuiManager.CloseActiveDialogs();
			Game.Instance.Location.SetState(new LocationState.MainStateShop(CategoryType.DIAMOND_CATEGORY));
		}

		public void SetUseSafeFields(bool useSafeFields)
		{
			// Moves the holder's upper-right offset horizontally by the device's safe field, or
			// resets it to zero.
			_holderRectTransform.offsetMax = useSafeFields
				? new Vector2(DeviceUtils.SafeArea.GetHorizontalScreenSafeField(), 0)
				: Vector2.zero;
		}

		public void ForceUpdateResources()
		{
			// Pending animation coroutines are stopped first so they cannot overwrite the values
			// set here.
			StopAllCoroutines();
			if (_resources == null)
			{
				return;
			}

			foreach (var pb in _resourceProgressBars)
			{
				var max = GetBarMax(pb.ResourceType);
				if (!pb.gameObject.activeSelf)
				{
					continue;
				}
				var current = _resources.Current.Opt(pb.ResourceType, 0);
				pb.SetProgress(max, current);
			}
		}

		private bool ShouldBeVisible(ResourceType resource)
		{
			// The checks run in order. With no resources or no location, nothing shows. In a
			// location other than our normal one, bars show only if _showInVisitNeeded is true.
			if (_resources == null)
			{
				return false;
			}

			if (Game.LocationExists() == false)
			{
				return false;
			}

			if (Game.IsOurNormalLocation() == false &&
				_showInVisitNeeded == false)
			{
				return false;
			}

			var max = _resources.Max.Opt(resource, 0);

			// Any other resource with a max of 0 or less is hidden. Diamonds are exempt because
			// they have no cap.
			if (resource != ResourceType.DIAMOND &&
				max <= 0)
			{
				return false;
			}

			// A null policy shows everything that passed the checks above.
			return _visibility == null || _visibility.ShouldBeVisibile(resource);
		}

		public void SetGridAlignment(TextAnchor anchor)
		{
			var l = _gridTransform.GetComponent<GridLayoutGroup>();
			l.childAlignment = anchor;
		}
	}
}
