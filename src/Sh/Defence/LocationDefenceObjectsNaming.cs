/*
 * Builds Resources paths for defence prefabs. Each placement type maps to a subfolder under the
 * defence prefabs folder. Unknown placement types log an error and fall back to the location
 * folder. Graphics colours map to lowercase names, and unknown colours map to an empty string
 * after an error is logged.
 */
using System.Text;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Defence
{
	public static class LocationDefenceObjectsNaming
	{                                                            
		public const    string DispositionPrefabName                = "CustomElements";
		public const    string PrefabsFolderRelativeToResources     = "Prefabs/Defence";          
		public const    string AttackTriggerName                    = "OnAttack";                
		public const    string LocationFolderName                   = "Location";
		public const    string UiFolderName                         = "UI";
		public const    string BattleFolderName                     = "Battle";
		/// <summary>
		/// Unlike the folder-name constants above, this is a complete path that already includes
		/// the prefabs folder, so it is not combined with a placement folder.
		/// </summary>
		public const    string UnderUpgradePrefabName               = "Prefabs/Defence/UnderUpgradeGraphics";
	
		/// <summary>
		/// Joins the folder, graphics name, grade and a battle suffix. For graphics "Tower" at
		/// grade 2, Battle gives "Prefabs/Defence/Battle/Tower/Tower_2_battle" and MyLocation gives
		/// "Prefabs/Defence/Location/Tower/Tower_2".
		/// </summary>
		public static string GetPrefabName(string graphicsName, int currentGrade, LocationDefenceObject.PlacementType placementType)
		{                                                                     
			// MyLocation and VisitLocation share the Location folder, so both placements load the
			// same prefabs.
			var folder = placementType switch
			{
				LocationDefenceObject.PlacementType.Battle        => BattleFolderName,
				LocationDefenceObject.PlacementType.MyLocation    => LocationFolderName,
				LocationDefenceObject.PlacementType.VisitLocation => LocationFolderName,
				LocationDefenceObject.PlacementType.UI            => UiFolderName,
				_                                                 => OnDefaultPlacementType(placementType)
			};
			
			return new StringBuilder()
				.Append(PrefabsFolderRelativeToResources).Append("/").Append(folder).Append("/")
				.Append(graphicsName).Append("/")
			    .Append(graphicsName).Append("_").Append(currentGrade)
			    .Append(placementType == LocationDefenceObject.PlacementType.Battle ? "_battle" : string.Empty)
			    .ToString();
		}

		private static string OnDefaultPlacementType(LocationDefenceObject.PlacementType placementType)
		{
			Logger.Error($"GetPrefabName unknown placementType {placementType}");
			return LocationFolderName;
		}

		/// <summary>
		/// Returns one shared prefab per placement folder, for example
		/// "Prefabs/Defence/Location/CustomElements". This switch has no UI case, so UI placement
		/// takes the logged fallback and resolves to the Location folder.
		/// </summary>
		public static string GetDispositionPrefabPath(LocationDefenceObject.PlacementType placement)
		{
			var folder = placement switch
			{
				LocationDefenceObject.PlacementType.Battle        => BattleFolderName,
				LocationDefenceObject.PlacementType.MyLocation    => LocationFolderName,
				LocationDefenceObject.PlacementType.VisitLocation => LocationFolderName,
				_                                                 => OnDefaultDispositionPlacementType(placement)
			};

			return new StringBuilder()
					.Append(PrefabsFolderRelativeToResources).Append("/").Append(folder).Append("/")
					.Append(DispositionPrefabName)
					.ToString();
		}

		private static string OnDefaultDispositionPlacementType(LocationDefenceObject.PlacementType placement)
		{
			Logger.Error($"GetDispositionPrefabPath wrong placement type {placement}");
			return LocationFolderName;
		}

		public static string ColorTypeToString(DefenceSubtype.Types.GraphicsColor color)
		{
			return color switch
			{
				DefenceSubtype.Types.GraphicsColor.BLUE  => "blue",
				DefenceSubtype.Types.GraphicsColor.GREEN => "green",
				DefenceSubtype.Types.GraphicsColor.RED   => "red",
				_                                        => OnDefaultColorType(color)
			};
		}


		private static string OnDefaultColorType(DefenceSubtype.Types.GraphicsColor color)
		{
			Logger.Error($"ColorTypeToString unknown type {color}");
			return string.Empty;
		}
	}
}
