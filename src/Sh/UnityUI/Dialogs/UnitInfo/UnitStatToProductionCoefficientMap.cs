/*
 * Maps each unit stat to the production coefficient it has for a resource, built from the game's
 * production rooms. The map is filled on the first call to GetProductionCoefficient, from each
 * production room's production article, and then reused for the rest of the process. IsProduction
 * relies on the lookup. A stat with no entry gets the default pair, whose coefficient is 0, so
 * IsProduction reports false for it.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.UnitInfo
{
  public static class UnitStatToProductionCoefficientMap
  {
    /// <summary>
    /// Stays null until the first lookup. Keys pair a stat with the resource it influences.
    /// </summary>
    private static Dictionary<UnitStatToResource, float> _coefficientsMap;
    
    public static bool IsProduction(UnitStat stat)
    {
      return Mathf.Abs(GetProductionCoefficient(stat).Value) > float.Epsilon;
    }

    public static KeyValuePair<UnitStatToResource, float> GetProductionCoefficient(UnitStat stat)
    {
      if (_coefficientsMap == null)
      {
        _coefficientsMap = InitializeMap();
      }

      // Scans entries rather than hashing, because the key also holds the resource type. Returns
      // the first entry with a matching stat in dictionary enumeration order.
      return _coefficientsMap.FirstOrDefault(item => item.Key.Stat == stat);
    }

    private static Dictionary<UnitStatToResource, float> InitializeMap()
    {
      Dictionary<UnitStatToResource, float> map = new Dictionary<UnitStatToResource, float>();
      foreach (Room room in DataHelper.GetAllRooms())
      {
        if (room.Type != Room.Types.Type.PRODUCTION)
        {
          continue;
        }

        ProductionArticle article = room.GetExtension<ProductionArticle>(ProductionArticle.Ext);
        // Only the first production room seen for each resource contributes. Later rooms producing
        // the same resource are skipped, which also keeps map.Add from meeting a duplicate key.
        if (map.Any(item => item.Key.Type == article.ProducibleResource))
        {
          continue;
        }
        
        map.Add(new UnitStatToResource(article.UnitStatInfluence.Stat, article.ProducibleResource), article.UnitStatInfluence.Coefficient);
      }

      return map;
    }
    
    public struct UnitStatToResource
    {
      public UnitStat Stat;
      public ResourceType Type;

      public UnitStatToResource(UnitStat stat, ResourceType type)
      {
        Stat = stat;
        Type = type;
      }
    }
  }
}
