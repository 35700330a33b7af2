/*
 * Sorts present settings into three id-keyed tables and keeps a sorted list of present ids for
 * each group; queries are answered from these tables. The tables hold temporary-group presents,
 * real-money presents and resource presents. Every public query first calls LazyInit, which builds
 * the tables once from the message read through the reader given to SetDataReader. Clear drops the
 * message and resets the ready flag, so the next query rebuilds. Group filtering checks each
 * present against the sorted id lists of the requested groups.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Utils.Log;
using JetBrains.Annotations;
using UnityEngine;

namespace Sh
{
  public class DataHelperPresent : IDataHelperElement
  {
    private readonly IMessageWrapper<PresentSettings> _data;
    private readonly Dictionary<int, IPresentData> _presentsForResources = new Dictionary<int, IPresentData>();
    private readonly Dictionary<int, IPresentData> _presentsForRealPurchase = new Dictionary<int, IPresentData>();
    private readonly Dictionary<int, IPresentData> _presentsTemporary = new Dictionary<int, IPresentData>();
    private readonly Dictionary<int, List<int>> _groups = new Dictionary<int, List<int>>();
    /// <summary>
    /// Set only after a full build. It stays false when the settings are missing, so each later
    /// query tries the build again.
    /// </summary>
    private bool _ready;

    public DataHelperPresent()
    {
      _data = MessagesReaderFactory.CreateForMessage(PresentSettings.DefaultInstance, 890u);
    }

    public void SetDataReader(LazyCodedInputStreamReader reader)
    {
      _data.SetDataReader(reader);
    }

    public void Clear()
    {
      _data.Clear();
      _ready = false;
    }

    public void LazyInit()
    {
      if (_ready)
      {
        return;
      }
      PresentSettings message = _data.GetMessage();
      // On missing or empty settings the tables are not cleared, so they keep whatever an earlier
      // build left in them, and _ready stays false.
      if (message == null || message.GroupsNullOrEmpty)
      {
        Utils.Log.Logger.Error("DataHelperPresent.SetData: Empty present settings!");
        return;
      }

      _presentsForResources.Clear();
      _presentsForRealPurchase.Clear();
      _presentsTemporary.Clear();
      _groups.Clear();

      int groupsCount = message.GroupsList.Count;
      for (int i = 0; i < groupsCount; i++)
      {
        PresentGroup group = message.GroupsList[i];
        IList<Present> arrivalPresentsList = group.PresentsList;

        _groups[group.Id] = arrivalPresentsList.Select(arrivalPresent => arrivalPresent.Id).ToList();
        // The list is sorted so that GetAvailabePresentsFromCollection can search it with
        // BinarySearch.
        _groups[group.Id].Sort();

        int arrivalPresentsCount = arrivalPresentsList.Count;
        for (int j = 0; j < arrivalPresentsCount; j++)
        {
          Present arrivalPresent = arrivalPresentsList[j];
          // A temporary group takes precedence over the real-purchase flag: its presents go to the
          // temporary table even if they have a real purchase. Dictionary.Add throws if the same
          // present id reaches one table twice.
          if (group.Temporary)
          {
            _presentsTemporary.Add(arrivalPresent.Id, new PresentData(arrivalPresent));
          }
          else if (arrivalPresent.HasRealPurchase)
          {
            _presentsForRealPurchase.Add(arrivalPresent.Id, new PresentData(arrivalPresent));
          }
          else
          {
            _presentsForResources.Add(arrivalPresent.Id, new PresentData(arrivalPresent));
          }
        }
      }

      _ready = true;
    }

    /// <summary>
    /// Обёртка вокруг getPresentFromCollection.
    /// </summary>
    public IPresentData GetPresent(int id)
    {
      LazyInit();
      // Searches the resource table first, then real purchase, then temporary, and returns null if
      // no table holds the id.
      return GetPresentFromCollection(id, _presentsForResources) ??
             GetPresentFromCollection(id, _presentsForRealPurchase) ??
             GetPresentFromCollection(id, _presentsTemporary);
    }

    public List<IPresentData> GetPresentsForResources(List<int> availableGroups)
    {
      LazyInit();
      return GetAvailabePresentsFromCollection(_presentsForResources.Values, availableGroups);
    }

    public List<IPresentData> GetPresentsForRealPurchase(List<int> availableGroups)
    {
      LazyInit();
      return GetAvailabePresentsFromCollection(_presentsForRealPurchase.Values, availableGroups);
    }

    public List<IPresentData> GetPresentsTemporary(List<int> availableGroups)
    {
      LazyInit();
      return GetAvailabePresentsFromCollection(_presentsTemporary.Values, availableGroups);
    }

    private List<IPresentData> GetAvailabePresentsFromCollection(IEnumerable<IPresentData> collection,
                                                                 List<int> availableGroups)
    {
      LazyInit();
      var result = new List<IPresentData>();
      foreach (IPresentData presentInCollection in collection)
      {
        // A present is added once for each matching group. If it belongs to two of the given
        // groups, or a group id is listed twice, it appears twice in the result.
        foreach (int availableGroup in availableGroups)
        {
          List<int> presentsOfGroupForResources;
          if (_groups.TryGetValue(availableGroup, out presentsOfGroupForResources) &&
              presentsOfGroupForResources.BinarySearch(presentInCollection.GetId()) >= 0)
          {
            result.Add(presentInCollection);
          }
        }
      }

      return result;
    }

    [CanBeNull]
    private static IPresentData GetPresentFromCollection(int id, Dictionary<int, IPresentData> collection)
    {
      IPresentData presentData;
      return collection.TryGetValue(id, out presentData) ? presentData : null;
    }

    public IEnumerable<RealPurchase> GetAllRealPurchases()
    {
      LazyInit();
      var result = new List<RealPurchase>();
      result.AddRange(_presentsForRealPurchase.Values.Select(e => e.GetRealPurchasePrice()));
      // All real-purchase prices are taken, but temporary presents contribute only when their
      // price is not null.
      result.AddRange(_presentsTemporary.Values.Where(e => e.GetRealPurchasePrice() != null).Select(e => e.GetRealPurchasePrice()));
      return result;
    }
  }
}
