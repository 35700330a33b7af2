/*
 * A toggle tab for one hero constellation that shows its caption, level progress, token icon and
 * colours, plus a counter of items available for upgrade. Init first clears any earlier binding,
 * then hooks RefreshProgress to the constellation's ItemsChanged event. When the controller is
 * mutable, it also registers a can-upgrade listener that calls RefreshCounter. Switching the
 * toggle on reports the constellation id through the supplied callback, and Clear unhooks both
 * subscriptions on re-init and on destroy.
 */
using System;
using Sh.Heroes.SkillTree;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Heroes.HeroMainDialog
{
	public class HeroConstellationTab : MonoBehaviour
	{
		[SerializeField] private Text _caption;
		[SerializeField] private Text _progressText;
		[SerializeField] private Image _icon;
		[SerializeField] private Toggle _toggle;
		[SerializeField] private SpriteStorage _iconSprites;
		[SerializeField] private Image _backgroundToRecolor;
		[SerializeField] private GameObject _counterGameObject;
		[SerializeField] private Text _counterText;
		

		IHeroConstellation _constellation;
		Action<int> _onClick;
		IHeroDialogController _controller;
		IDisposableListener _canUpgradeListener;

		void Awake()
		{
			_toggle.onValueChanged.AddListener(OnValueChanged);
		}

		public void SetSelected(bool value)
		{
			_toggle.isOn = value;
		}

		public void Init(IHeroConstellation constellation, IHeroDialogController controller, Action<int> onClick)
		{
			// Clearing before reassigning keeps a reused tab from staying subscribed to the
			// previous constellation's event or upgrade listener.
			Clear();
			
			_controller = controller;
			_onClick = onClick;
			_constellation = constellation;
			_caption.text = constellation.GetLocalizedCaption();
			RefreshProgress();
			RefreshCounter();
			_constellation.ItemsChanged += RefreshProgress;
			_icon.sprite = _iconSprites.GetSprite(DataHelper.GetResourceDescription(_constellation.GetTokenResourceType()).Icon);
			// Passes the background's current alpha so the constellation's colour keeps the
			// prefab's transparency.
			_backgroundToRecolor.color = _constellation.GetBackgroundColor(_backgroundToRecolor.color.a);
			_progressText.color = _constellation.GetTextColor();
			
			if(_controller.IsMutable())
				_canUpgradeListener = _controller.GetMutablePart().CreateCanUpgradeListenerForConstellation(_constellation, RefreshCounter);
		}

		void RefreshCounter()
		{
			// Read-only controllers never show the counter and get no upgrade listener.
			if (!_controller.IsMutable())
			{
				_counterGameObject.SetActive(false);
				return;
			}
			
			int count = _controller.GetManipulator().CalculateAvailableForUpgradeItemsCountInConstellation(_constellation);

			// Zero or negative counts hide the badge; a count of 3 shows its FormatInt text and
			// activates it.
			if (count <= 0)
			{
				_counterGameObject.SetActive(false);
				return;
			}

			_counterText.text = count.FormatInt();
			_counterGameObject.SetActive(true);
		}

		void OnValueChanged(bool value)
		{
			// Only the switch to on reports; a tab turned off by its group fires false and is
			// ignored.
			if (value && _onClick != null)
				_onClick(GetConstellationId());
		}

		void RefreshProgress()
		{
			// Level 2 of max 5 renders as "(2/5)".
			_progressText.text = $"({_constellation.GetLevel().FormatInt()}/{_constellation.GetMaxLevel().FormatInt()})";
		}

		void OnDestroy()
		{
			Clear();
		}

		void Clear()
		{
			if (_canUpgradeListener != null)
			{
				_canUpgradeListener.Dispose();
				_canUpgradeListener = null;
			}
			
			if (_constellation != null)
			{
				_constellation.ItemsChanged -= RefreshProgress;
				_constellation = null;
			}
		}

		/// <summary>
		/// Valid only between Init and Clear, since Clear nulls the constellation.
		/// </summary>
		public int GetConstellationId()
		{
			return _constellation.GetId();
		}
		
		public Toggle GetToggle()
		{
			return _toggle;
		}
	}
}
