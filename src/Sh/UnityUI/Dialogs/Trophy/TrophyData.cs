/*
 * Builds the view model of one trophy from its settings entry and the player's record. It works
 * out which grade has been reached, which grade is being worked toward and how far the counter has
 * come within that grade. The constructor fixes the grades and state once, and the grade-based
 * properties then read the name, icon, rarity and colours from the reached grade, or from the
 * targeted grade when nothing is reached yet. CompareTo gives the list order, and the events let
 * UI items report clicks, drags and pedestal changes back through the same instance.
 */
namespace Sh.UnityUI.Dialogs.Trophy
{
  using System;
  using System.Linq;

  using SysRandom = System.Random;

  using Sh.Settings;
  using Sh.Trophy;
  using Sh.Utils;

  using UnityEngine;
  using UnityEngine.UI;

  public class TrophyData : IComparable<TrophyData>
  {
    /// <summary>
    /// New is set only by the constructor from the player's record, and ClickHandler turns it into
    /// Unlocked.
    /// </summary>
    public enum TrophyDataState
    {
      Locked,
      Unlocked,
      New,
    }

    public event Action<TrophiesCarouselItem> OnClick;
    public event Action<TrophyData> OnBeginDrag;
    public event Action<TrophyData> OnEndDrag;
    public event Action<TrophyData> OnUpdated;

    public bool IsOnPedestal
    {
      get
      {
        return _isOnPedestal;
      }

      // The setter raises OnUpdated on every assignment, even when the value does not change.
      set
      {
        _isOnPedestal = value;
        if (OnUpdated != null)
        {
          OnUpdated(this);
        }
      }
    }

    public int Id
    {
      get
      {
        return _data.Id;
      }
    }

    public string Name
    {
      get
      {
        return Localization.Get(Grade.Name);
      }
    }

    public string Description
    {
      get
      {
        // An empty or missing description key gives an empty string instead of a localisation
        // lookup, and the info dialog hides its description text when it gets one.
        return string.IsNullOrEmpty(Grade.Description) ? string.Empty : Localization.Get(Grade.Description);
      }
    }

    public int ReceiveDate
    {
      get
      {
        return _receiveDate;
      }
    }

    public string IconName
    {
      get
      {
        return Grade.Icon;
      }
    }

    public string ModelName
    {
      get
      {
        return Grade.ModelName;
      }
    }

    public Rarity Rarity
    {
      get
      {
        return Grade.Rarity;
      }
    }

    public string ConditionsDescription
    {
      get
      {
        // The targeted grade comes first, so a trophy in progress shows what the next level needs;
        // the reached grade is used when nothing is targeted.
        if (_nextGrade != null)
        {
          return FormattedCondition(_nextGrade);
        }
        else if (_currentGrade != null)
        {
          return FormattedCondition(_currentGrade);
        }

        return string.Empty;
      }
    }

    private string FormattedCondition(TrophyGrade grade)
    {
      return grade.HasCounterLimit
        ? Localization.Get(grade.Condition, grade.CounterLimit)
        : Localization.Get(grade.Condition);
    }


    public TrophyDataState State { get; private set; }

    public int Progress
    {
      get
      {
        // With a discontinuous counter each grade counts from the previous grade's limit, so the
        // raw value is shifted down. For example, grade 2 with progress 15 and a grade 1 limit of
        // 10 gives 5. The lowest grade and single-grade trophies keep the raw value. Grade numbers
        // must be consecutive, because First throws when grade _gradeId - 1 is absent.
        if (!_data.DiscontinuousCounter || _data.GradesList.Count <= 1 || _gradeId == _data.GradesList.Min(g => g.Grade))
        {
          return _progress;
        }

        return _progress - _data.GradesList.First(g => g.Grade == _gradeId - 1).CounterLimit;
      }
    }


    public int CounterLimit
    {
      get
      {
        if (_nextGrade != null)
        {
          if (_data.DiscontinuousCounter && _currentGrade != null)
          {
            // This is the span of the targeted grade. With limits 10 and 20 it gives 20 - 10 = 10,
            // which pairs with the shifted Progress of 5 to make 5 of 10.
            return _nextGrade.CounterLimit - _currentGrade.CounterLimit;
          }

          return _nextGrade.CounterLimit;
        }

        // With no targeted grade, the reached grade's span is worked out the same way Progress
        // shifts its value.
        if (!_data.DiscontinuousCounter || _data.GradesList.Count <= 1 || _gradeId == _data.GradesList.Min(g => g.Grade))
        {
          return _currentGrade.CounterLimit;
        }

        return _currentGrade.CounterLimit - _data.GradesList.First(g => g.Grade == _gradeId - 1).CounterLimit;
      }
    }

    public bool IsHidden
    {
      get
      {
        return _data.Visibility != Sh.Settings.Trophy.Types.VisibilityState.VISIBLE;
      }
    }

    public int PlaceOrder
    {
      get
      {
        return _data.PlaceInOrder;
      }
    }


    readonly Sh.Settings.Trophy _data;
    /// <summary>
    /// This is the grade number from the player's record, and it may not be reached yet: progress
    /// below its limit makes the grade before it the reached one.
    /// </summary>
    readonly int _gradeId;
    readonly int _progress;
    readonly int _receiveDate;

    TrophyGrade _currentGrade;
    TrophyGrade _nextGrade;

    bool _isOnPedestal;

    /// <summary>
    /// The reached grade comes first, otherwise the targeted one, so trophies without a record
    /// still show the first grade's name, icon and model.
    /// </summary>
    TrophyGrade Grade
    {
      get
      {
        return _currentGrade ?? _nextGrade;
      }
    }

    public Color GradientColor
    {
      get
      {
        // Locked trophies use the inactive colours; the others look up their rarity in the colour
        // tables.
        return State == TrophyDataState.Locked
          ? ColorUtils.TrophyItemGradientInactive
          : Sh.Utils.RarityColors.TrophyItemGradient[Rarity];
      }
    }

    public Color GlowColor
    {
      get
      {
        return State == TrophyDataState.Locked
          ? ColorUtils.TrophyItemGlowInactive
          : Sh.Utils.RarityColors.TrophyItemGlow[Rarity];
      }
    }

    public int Level
    {
      get
      {
        if (_currentGrade == null)
        {
          return 0;
        }
        else
        {
          // This is the 1-based position of the reached grade in GradesList. 0 means no grade is
          // reached, which happens exactly when State is Locked.
          return _data.GradesList.IndexOf(_currentGrade) + 1;
        }
      }
    }

    public int LevelCount
    {
      get
      {
        return _data.GradesList.Count;
      }
    }

    public TrophyData(Sh.Trophy.PlayerTrophy trophy)
      : this(DataHelper.Trophy.GetTrophyById(trophy.Id), trophy)
    {
    }

    public TrophyData(Sh.Settings.Trophy data, Sh.Trophy.PlayerTrophy playerTrophy)
    {
      _data = data;
      if (playerTrophy != null)
      {
        _gradeId = playerTrophy.Grade;
        _progress = playerTrophy.Progress;
        _receiveDate = playerTrophy.ReceiveDate;
      }
      else
      {
        _gradeId = 0;
        _progress = 0;
        _receiveDate = 0;
      }

      // For example, take limits 10, 20 and 30 for grades 1 to 3 and a player at grade 2. Progress
      // 15 is below 20, so the reached grade is 1, while progress 20 makes it 2. A grade number
      // missing from the list gives 0.
      TrophyGrade gradeData = _data.GradesList.FirstOrDefault(g => g.Grade == _gradeId);
      int curGradeId = (gradeData == null
        ? 0
        : ((_progress < _data.GradesList.First(g => g.Grade == _gradeId).CounterLimit)
          ? _gradeId - 1
          : _gradeId)
      );
      _currentGrade = playerTrophy != null ? _data.GradesList.FirstOrDefault(g => g.Grade == curGradeId) : null;
      // The targeted grade is the first entry numbered at or above the record's grade, so once
      // that grade's limit is met it is the same entry as _currentGrade. With no record it is the
      // list's first entry.
      _nextGrade = playerTrophy != null ? _data.GradesList.FirstOrDefault(g => g.Grade >= _gradeId) : _data.GradesList[0];

      // No record, or no reached grade, means Locked; otherwise the record's IsNew flag chooses
      // between New and Unlocked.
      if (playerTrophy == null || _currentGrade == null)
      {
        State = TrophyDataState.Locked;
      }
      else if (_currentGrade != null && playerTrophy.IsNew)
      {
        State = TrophyDataState.New;
      }
      else
      {
        State = TrophyDataState.Unlocked;
      }
    }

    public void ClickHandler(TrophiesCarouselItem trophiesCarouselItem)
    {
      if (OnClick != null)
      {
        OnClick(trophiesCarouselItem);
      }

      // Opening the item clears New and leaves Locked untouched.
      if (State != TrophyDataState.Locked)
      {
        State = TrophyDataState.Unlocked;
      }
    }

    /// <summary>
    /// Trophies that are not locked come before locked ones and are ordered by rarity descending,
    /// then by receive date with the newest first, then by Id descending. Locked trophies put
    /// visible before hidden and then sort by Id ascending.
    /// </summary>
    public int CompareTo(TrophyData y)
    {
      if (State != TrophyDataState.Locked)
      {
        if (y.State != TrophyDataState.Locked)
        {
          if (Rarity != y.Rarity)
          {
            return -Rarity.CompareTo(y.Rarity);
          }
          else
          {
            int receiveDateResult = y._receiveDate.CompareTo(_receiveDate);

            if (receiveDateResult == 0)
            {
              return -Id.CompareTo(y.Id);
            }
            else
            {
              return receiveDateResult;
            }
          }
        }
        else
        {
          return -1;
        }
      }
      else
      {
        if (y.State != TrophyDataState.Locked)
        {
          return 1;
        }

        if (IsHidden == y.IsHidden)
        {
          return Id.CompareTo(y.Id);
        }

        return (!IsHidden && y.IsHidden) ? -1 : 1;
      }
    }

    public void BeginDrag()
    {
      if (OnBeginDrag != null)
      {
        OnBeginDrag(this);
      }
    }

    public void EndDrag()
    {
      if (OnEndDrag != null)
      {
        OnEndDrag(this);
      }
    }
  }
}
