/*
 * Shows one pedestal slot in the trophies dialog: its lock, question mark, lighting and the
 * draggable trophy placed on it. Init copies the pedestal's open flag and trophy id, and the two
 * animation methods act only on unlocked slots. Clicks are reported through OnClickBySlot, while
 * the slot's own drag handlers do nothing.
 */
using System;
using Sh.Trophy;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Sh.UnityUI.Dialogs.Trophy
{
  public class TrophySlot : DragItemBase
  {
    [SerializeField]
    private int _slotId;
    [SerializeField]
    private GameObject _glow;
    [SerializeField]
    private GameObject _light;
    [SerializeField]
    private Image _slot;
    [SerializeField]
    private GameObject _smallLight;
    [SerializeField]
    private GameObject _lock;
    [SerializeField]
    private GameObject _question;
    [SerializeField]
    private Color _defaultColor;
    [SerializeField]
    private Color _lockColor;
    [SerializeField]
    private Animator _animator;
    [SerializeField]
    private TrophiesDraggbleItem _draggableItem;

    public int SlotId
    {
      get
      {
        return _slotId;
      }
    }

    public bool IsUnlock { get; set; }

    public bool IsEmpty { get; private set; }
    
    public int TrophyId { get; private set; }

    public event Action<TrophySlot> OnClickBySlot;

    /// <summary>
    /// trophyData is only used when the pedestal holds a trophy.
    /// </summary>
    public void Init(TrophyPedestal trophyPedestal, TrophyData trophyData = null)
    {
      IsUnlock = trophyPedestal.IsOpen;

      _glow.gameObject.SetActive(false);
      _light.gameObject.SetActive(false);
      _slot.color = !IsUnlock ? _lockColor : _defaultColor;
      _lock.SetActive(!IsUnlock);
      // The question mark is set again below so that it shows only on an open, empty pedestal;
      // glow and light likewise end up on only when a trophy is placed.
      _question.SetActive(IsUnlock);

      bool trophyIdHasValue = trophyPedestal.TrophyId.HasValue;

      _smallLight.gameObject.SetActive(!trophyIdHasValue);
      _question.SetActive(IsUnlock && !trophyIdHasValue);
      _glow.gameObject.SetActive(trophyIdHasValue);
      _light.gameObject.SetActive(trophyIdHasValue);

      IsEmpty = !trophyPedestal.TrophyId.HasValue;
      // -1 marks an empty slot.
      TrophyId = trophyPedestal.TrophyId ?? -1;
      _draggableItem.gameObject.SetActive(!IsEmpty);
      if (!IsEmpty)
      {
        _draggableItem.SetTrophyData(trophyData);
      }
    }

    public void OnClick()
    {
      if (OnClickBySlot != null)
      {
        OnClickBySlot(this);
      }
    }

    #region IDrag
    public override void OnBeginDrag(PointerEventData eventData)
    {
    }

    public override void OnDrag(PointerEventData eventData)
    {
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
    }

    protected override void DragDone(bool dragSuccess)
    {
    }
    #endregion

    public void PlaySelectedAnimation()
    {
      if (!IsUnlock)
      {
        return;
      }
      _animator.SetTrigger("Select");
    }

    public void SetTroubledAnimation(bool troubled)
    {
      if (!IsUnlock)
      {
        return;
      }

      // A troubled slot hides its trophy, and clearing the flag shows the trophy again if the slot
      // is not empty.
      _draggableItem.gameObject.SetActive(!IsEmpty && !troubled);
      if (troubled)
      {
        // Each troubled slot gets a random TroubledOffset between 0 and 1.
        _animator.SetFloat("TroubledOffset", UnityEngine.Random.Range(0f, 1f));
      }
      _animator.SetBool("Troubled", troubled);
    }
  }
}
