/*
 * Renders one spell icon slot in the factory grid. Init sets the icon, an optional caption, the
 * click action and the counter, then SetViewType applies one material and color scheme to the
 * frame, icon and counter image for the chosen view type.
 */
using System;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.SpellFactories {
	public class SpellUpgradeFactoryUISlot : MonoBehaviour
	{
		public enum ViewType
		{
			Normal,
			Desaturated,
			Transparent
		}

		[SerializeField] Image _icon;
		[SerializeField] Image _frame;
		[SerializeField] Text _text;
		[SerializeField] Image _counterImage;
		[SerializeField] GameObject _hotSpot;

		[Space]
		[SerializeField] Material _transparentMaterial;
		[SerializeField] Color _transparentIconColor;
		[SerializeField] Color _transparentFrameColor;
		[SerializeField] Color _normalFrameColor;

		[SerializeField] GameObject _counter;
		[SerializeField] Text _counterText;

		Action _onClick;

		public void Init(Spell spell, ViewType viewType, string text, Action onClick, bool showCounter, int counter)
		{
			_icon.sprite = Main.Instance.ResourcesManager.Icons.Get(spell.Icon);

			if (text != null)
			{
				_text.gameObject.SetActive(true);
				_text.text = text;
			}
			else
			{
				_text.gameObject.SetActive(false);
			}

			// Transparent slots, which the factory dialog uses for spells locked in the production
			// room, have their hot spot turned off.
			_hotSpot.SetActive(viewType != ViewType.Transparent);
			SetViewType(viewType);

			_onClick = onClick;
			// A null click action disables the Button component, so slots built without one cannot
			// be pressed.
			this.GetComponent<Button>().enabled = (onClick != null);

			_counter.SetActive(showCounter);
			_counterText.text = counter.ToString();
		}

		void SetViewType(ViewType value)
		{
			Material material;
			Color frameColor;
			Color iconColor;

			switch (value)
			{
				case ViewType.Desaturated:
					material = Main.Instance.MaterialsCollection.DesaturateMaterial;
					frameColor = Color.white;
					iconColor = Color.white;
					break;
				case ViewType.Normal:
					material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
					frameColor = _normalFrameColor;
					iconColor = Color.white;
					break;
				case ViewType.Transparent:
					material = _transparentMaterial;
					frameColor = _transparentFrameColor;
					iconColor = _transparentIconColor;
					break;
				default:
					// An unknown value is logged and returns early, leaving the previous materials
					// and colors untouched.
					Sh.Utils.Log.Logger.Error("SpellUpgradeFactoryUISlot.SetViewType unknown type " + value);
					return;
			}

			_frame.material = material;
			_icon.material = material;
			_counterImage.material = material;
			_frame.color = frameColor;
			_icon.color = iconColor;
			// The counter image takes the frame color rather than the icon color, so it matches
			// the frame in every view.
			_counterImage.color = frameColor;
		}

		public void OnClick()
		{
			if (_onClick != null)
			{
				_onClick.Invoke();
			}
		}
	}
}
