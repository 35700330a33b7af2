/*
 * Answers crafting queries over three readers: disenchant settings searched by rarity, craft
 * pieces keyed by id, and craft rules per workshop and grade. The rules methods walk a workshop's
 * grades upward from given rules. Each next grade is fetched through GetCraftRules, and the walk
 * stops below the highest grade that GetMaxGradeCraftRules finds. The readers share one data
 * reader via SetDataReader and are emptied by Clear.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Utils.Log;
using Log = Sh.Utils.Log;

namespace Sh.Data
{
    public class DataHelperCraft : IDataHelperElement
    {
        private readonly IMessagesCollection<EquipmentDisenchant> _disenchantData;
        private readonly IMessagesDictionary<CraftPiece> _craftPiecesData;
        private readonly IMessagesCollection<CraftRules> _craftRulesData;
        
        public DataHelperCraft()
        {
            _disenchantData = MessagesReaderFactory.CreateForRepeated(EquipmentDisenchant.DefaultInstance, 426u);
            _craftPiecesData = MessagesReaderFactory.CreateForRepeatedWithId(CraftPiece.DefaultInstance, 410u);
            _craftRulesData  = MessagesReaderFactory.CreateForRepeated(CraftRules.DefaultInstance, 418u);
        }      
      
        public void SetDataReader(LazyCodedInputStreamReader reader)
        {
            _disenchantData.SetDataReader(reader);
            _craftPiecesData.SetDataReader(reader);
            _craftRulesData.SetDataReader(reader);
        }
      
        public void Clear()
        {
            _disenchantData.Clear();         
            _craftPiecesData.Clear();
            _craftRulesData.Clear();
        }

        public void PreloadCraftPieces(List<int> ids)
        {
            _craftPiecesData.PreloadRange(ids);
        }

        public EquipmentDisenchant GetEquipmentDisenchantSettings(Equipment equipment)
        {
            // Returns the first disenchant entry with the equipment's rarity, or null when none
            // matches.
            return _disenchantData.GetCollection().FirstOrDefault(e => e.Rarity == equipment.Rarity);
        }

        public CraftPiece GetCraftPiece(int id)
        {
            CraftPiece result;
            // A missing id is logged and answered with null. HasCraftPiece checks for presence
            // without logging.
            if (!_craftPiecesData.TryGetValue(id, out result))
            {
                Log.Logger.Error("No craft piece " + id);
                return null;
            }

            return result;
        }

        public IList<CraftPiece> GetAllCraftPieces()
        {
            return _craftPiecesData.GetValues();
        }
        
        /// <summary>
        /// Searches every group of every rules entry in load order, so the first element with the
        /// id wins.
        /// </summary>
        public CraftRules.Types.CraftElement GetCraftElement(int craftElementId)
        {
            foreach (var craftRules in _craftRulesData.GetCollection())
            {
                foreach (var group in craftRules.ElementGroupsList)
                {
                    foreach (var element in group.ElementsList)
                    {
                        if (element.Id == craftElementId)
                        {
                            return element;
                        }
                    }
                }
            }
            
            Log.Logger.ErrorFormat("No craft element with id {0}", craftElementId);
            return null;
        }
        
        /// <summary>
        /// Walks grades upward from the given rules and returns the first element of the rarity,
        /// checking only the first element group of each grade. Example: current grade 1, max grade
        /// 3, rarity present only at grade 2. Grade 1 misses, grade 2 is fetched, and its element
        /// is returned. The loop runs only while the grade is below the max grade, so rules at the
        /// max grade are not checked and reaching them gives null.
        /// </summary>
        public CraftRules.Types.CraftElement GetFirstAvailableCraftElement(int workshopRoomId, CraftRules currentCraftRules, Rarity currentRarity)
        {
            var rules = currentCraftRules;
            var maxGradeRules = GetMaxGradeCraftRules(workshopRoomId);
            while(rules.WorkshopGrade < maxGradeRules.WorkshopGrade)
            {
                var element = rules.ElementGroupsList[0].ElementsList
                    .FirstOrDefault(element => element.Rarity == currentRarity);

                if (element != null)
                {
                    return element;
                }

                // If the next grade is missing, GetCraftRules returns the max-grade rules, and the
                // loop condition then ends the walk.
                rules = GetCraftRules(rules.WorkshopId, rules.WorkshopGrade + 1);
            }

            return null;
        }

        /// <summary>
        /// Same walk as GetFirstAvailableCraftElement. It returns all element groups of the first
        /// grade whose first group holds the rarity, or null.
        /// </summary>
        public IList<CraftRules.Types.CraftElementGroup> GetCraftGroupsContainingElementsWithRarity(int workshopRoomId, CraftRules currentCraftRules, Rarity currentRarity)
        {
            var rules = currentCraftRules;
            var maxGradeRules = GetMaxGradeCraftRules(workshopRoomId);
            while(rules.WorkshopGrade < maxGradeRules.WorkshopGrade)
            {
                var element = rules.ElementGroupsList[0].ElementsList
                    .FirstOrDefault(element => element.Rarity == currentRarity);

                if (element != null)
                {
                    return rules.ElementGroupsList;
                }

                rules = GetCraftRules(rules.WorkshopId, rules.WorkshopGrade + 1);
            }

            return null;
        }

        /// <summary>
        /// Formats the grade where the walk stops into the localized upgrade text. That is the
        /// first grade whose first group holds the rarity, or else the max grade.
        /// </summary>
        public string GetLocalizedActualWorkshopGrade(int workshopRoomId, CraftRules currentCraftRules, Rarity currentRarity)
        {
            var rules = currentCraftRules;
            var maxGradeRules = GetMaxGradeCraftRules(workshopRoomId);
            while(rules.WorkshopGrade < maxGradeRules.WorkshopGrade)
            {
                if (rules.ElementGroupsList[0].ElementsList.Any(element => element.Rarity == currentRarity))
                {
                    break;
                }

                rules = GetCraftRules(rules.WorkshopId, rules.WorkshopGrade + 1);
            }

            return Localization.Get("LID.Craft.Workshop.Upgrade.Needed", rules.WorkshopGrade);
        }

        public CraftRules GetCraftRules(int workshopId, int workshopGrade)
        {
            foreach (var craftRules in _craftRulesData.GetCollection())
            {
                if (craftRules.WorkshopId == workshopId && craftRules.WorkshopGrade == workshopGrade)
                {
                    return craftRules;
                }
            }

            // A missing grade is logged and falls back to the workshop's highest grade, which lets
            // the upward walks above terminate.
            Log.Logger.ErrorFormat("CraftRules with id {0} and grade {1} not found! Try find CraftRules with max grade", workshopId, workshopGrade);

            return GetMaxGradeCraftRules(workshopId);
        }
        
        /// <summary>
        /// Keeps the rules with the highest grade for the workshop. On equal grades the first one
        /// seen is kept, and null is returned if the workshop has no rules.
        /// </summary>
        public CraftRules GetMaxGradeCraftRules(int workshopId)
        {
            CraftRules result = null;
            foreach (var craftRules in _craftRulesData.GetCollection())
            {
                if (craftRules.WorkshopId == workshopId)
                {
                    if (result == null || craftRules.WorkshopGrade > result.WorkshopGrade)
                    {
                        result = craftRules;
                    }
                }
            }

            return result;
        }

        public bool HasCraftPiece(int id)
        {
            return _craftPiecesData.ContainsKey(id);
        }
    }
}
