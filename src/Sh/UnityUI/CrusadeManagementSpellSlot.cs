/*
 * Spell slot view used for both active and reserve entries. Init stores the index, spell and
 * flags, chooses the filled or empty look, and sets the frame color and flare from the purchased
 * flag. Clicks and drag events are forwarded to the callback set passed in, so the owning list
 * decides what they mean. Drag start enlarges the dragged copy, and drag end reports a failed drop
 * only when the item was still being dragged.
 */
namespace Sh.UnityUI
{
	using Sh.UI;
	using Sh.UnityUI.GuiSystem;
	using UnityEngine;
	using UnityEngine.UI;
	using CrusadeSpell = Sh.ServerInteraction.CrusadeSpell;

	public class CrusadeManagementSpellSlot : CrusadeManagementSlotBase
	{
		[SerializeField]
		private Image _icon;
		[SerializeField]
		private Image _frame;
		[SerializeField]
		private GameObject _full;
		[SerializeField]
		private GameObject _empty;
		[SerializeField]
		private GameObject _flare;
		[SerializeField]
		private Animator _animator;
		[SerializeField]
		private GameObject _counterObject;
		[SerializeField]
		private Text _counterText;

		private static readonly Color _defaultSpellColor = UIUtils.HexToColor("00D8FF");
		private static readonly Color _uniqueSpellColor = UIUtils.HexToColor("708AAB");

		/// <summary>
		/// Starts as a set of null handlers, so events forwarded before Init do nothing.
		/// </summary>
		private CrusadeManagementSlotCallbacks<CrusadeManagementSpellSlot> _callbacks =
            new CrusadeManagementSlotCallbacks<CrusadeManagementSpellSlot>(null, null, null, null);

		public int Index { get; private set; }
		public CrusadeSpell Spell { get; private set; }
		public bool IsSubstitution { get; private set; }
		public bool IsPurchased { get; private set; }

		public void Init(int index, CrusadeSpell crusadeSpell, bool isSubstitution, bool isPurchased, CrusadeManagementSlotCallbacks<CrusadeManagementSpellSlot> callbacks)
		{
            Index = index;
			Spell = crusadeSpell;
			IsSubstitution = isSubstitution;
            // The purchased flag comes from the argument, not from the spell, so an empty slot can
            // still show the purchased-slot frame.
            SetPurchased(isPurchased);
			_callbacks = callbacks;

			if (Spell == null)
			{
				InitEmptyView();
			}
			else
			{
				InitSpellView();
			}
		}

		private void InitSpellView()
		{
			_full.SetActive(true);
			_empty.SetActive(false);

			// Purchased spells take their icon from crusade data and all others from general spell
			// data, both looked up by the same spell id.
			_icon.sprite = Main.Instance.ResourcesManager.Icons.Get(Spell.IsPurchased
                ? DataHelper.Crusade.GetSpell(Spell.SpellId).Icon
				: DataHelper.Spells.GetSpell(Spell.SpellId).Icon);

            // The counter appears only for stacks of more than one.
            _counterObject.SetActive(Spell.Count > 1);
            _counterText.text = Spell.Count.ToString();
		}

		private void InitEmptyView()
		{
			_full.SetActive(false);
			_empty.SetActive(true);
			_counterObject.SetActive(false);
		}

        private void SetPurchased(bool isPurchased)
        {
            IsPurchased = isPurchased;
            _frame.color = isPurchased ? _uniqueSpellColor : _defaultSpellColor;
            _flare.SetActive(isPurchased);
        }

        public void OnClicked()
		{
			_callbacks.HandleClick(this);
		}

		protected override void DragDone(bool dragSuccess)
		{
			// Drag end is always reported first. A failed drop is reported afterwards, and only
			// when the drag did not succeed while _dragging was set.
			_callbacks.HandleDragEnd(this);

			var dropFailed = !dragSuccess && _dragging;

			base.DragDone(dragSuccess);

			if (dropFailed)
			{
				_callbacks.HandleDropFailed(this);
			}
		}

		protected override void CreateDraggedItem(Vector2 position)
		{
			base.CreateDraggedItem(position);
			var spell = _draggedItem as CrusadeManagementSpellSlot;
			if (spell != null)
			{
				// Both width and height use 1.2 times the original's width, so the copy is square.
				// For example, a 100x80 original gives a 120x120 copy.
				spell.RectTransform.sizeDelta = new Vector2(spell._original.RectTransform.rect.size.x * 1.2f, spell._original.RectTransform.rect.size.x * 1.2f);
			}

			_callbacks.HandleDragStart(this);
		}

		public void SetTroubledAnimation(bool troubled)
		{
			if (troubled)
			{
				// Each troubled slot gets its own random TroubledOffset between 0 and 1 before the
				// Troubled flag is set.
				_animator.SetFloat("TroubledOffset", Random.Range(0f, 1f));
			}
			_animator.SetBool("Troubled", troubled);
		}

        public void PlaySelectedAnimation()
        {
            _animator.SetTrigger("Select");
        }

		public CrusadeManagementSlotTooltip ShowTooltip()
		{
			// The tooltip opens at the slot's world position, under the nearest GuiBase parent.
			return Main.Instance.GuiManager.ShowTooltip<CrusadeManagementSlotTooltip>(GetComponentInParent<GuiBase>(), gameObject.transform.position);
		}
	}
}
