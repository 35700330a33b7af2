/*
 * Creates and tracks ability description views for a mercenary info screen. InitView adds a view
 * to the container for each ability that has a description, passing the magic power calculated
 * from the unit stats. Clear destroys the views that still exist and empties the list, so InitView
 * can run again.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Units.Stats;
using Sh.UI;
using UnityEngine;

namespace Sh.UnityUI
{
  public class MercenaryInfoAbilityController : IEquipmentAbilityController
  {
    private readonly IUnitStatsProvider _unitStats;
    private readonly IList<AbilityEntry> _abilities;
    private readonly IList<AbilityDescription> _abilityViews = new List<AbilityDescription>();


    public MercenaryInfoAbilityController(IUnitStatsProvider unitStats, IList<AbilityEntry> abilities)
    {
      _unitStats = unitStats;
      _abilities = abilities;
    }

    public void InitView(IAbilityDescriptionFactory abilityDescriptionFactory, RectTransform container)
    {
      foreach (var ability in _abilities)
      {
        if (!AbilityDescription.AbilityHasDescription(ability))
        {
          continue;
        }
        var view = abilityDescriptionFactory.CreateAbilityDescription(ability, container);
        view.InitWithMagicPower(ability, EquipmentMagicPowerHelper.Calculate(_unitStats));
        _abilityViews.Add(view);
      }
    }

    public void Clear()
    {
      foreach (var view in _abilityViews)
      {
        // Unity objects that were already destroyed compare equal to null, so views removed
        // elsewhere are skipped.
        if (view != null)
        {
          Object.Destroy(view.gameObject);  
        }
      }
      _abilityViews.Clear();
    }
  }
}
