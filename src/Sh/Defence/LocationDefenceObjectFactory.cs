/*
 * Builds defence objects from records. It loads the record's prefab from Resources, falling back
 * to lower grades, and instantiates it, or creates an empty stub if none is found. It then resets
 * the local transform and attaches an initialised LocationDefenceObject component.
 */
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Defence
{
	public class LocationDefenceObjectFactory
	{
		private readonly LocationDefenceObject.PlacementType _placementType;
		
		public LocationDefenceObjectFactory( LocationDefenceObject.PlacementType placementType)
		{
			_placementType = placementType;
			
		}

		public virtual ILocationDefenceObject CreateForRecord(IDefenceSubtypeRecord record)
		{
			return CreateForRecordInternal( record);
		}

		protected LocationDefenceObject CreateForRecordInternal(IDefenceSubtypeRecord record)
		{
			var grade = record.Grade;
			GameObject prefab = null;
			// Counts down from the record's grade and stops at the first prefab found: grade 3
			// tries 3, then 2, then 1. A grade of zero or below tries nothing and ends at the
			// stub.
			for (; grade > 0; grade--)
			{
				var pathToFind = LocationDefenceObjectsNaming.GetPrefabName(record.Data.GraphicsName, grade, _placementType);
				prefab = Resources.Load<GameObject>(pathToFind);
				if (prefab != null)
				{
					break;
				}
				
				Logger.Warning($"no prefab for defence {record.Id} grade {grade}. looking for lower grade...");
			}

			GameObject gameObject;
			if (prefab != null)
			{
				gameObject = Object.Instantiate(prefab);
			}
			else
			{
				Logger.Error($"no prefab for defence {record.Id}");
				// The stub still gets the component below, so callers always receive an
				// initialised object even without graphics.
				gameObject = new GameObject("defence_stub");
			}

			gameObject.transform.localScale = Vector3.one;
			gameObject.transform.localEulerAngles = Vector3.zero;
			gameObject.transform.localPosition = Vector3.zero;

			var defenceObject = gameObject.AddComponent<LocationDefenceObject>();
			defenceObject.Init(record, _placementType);
			return defenceObject;
		}
		
	}
}
