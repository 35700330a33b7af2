/*
 * Turns server-side Reward objects into changes to the player's game state, and optionally plays
 * visual effects for them. Give looks up each reward's Type in RewardTypeToGiver and calls the
 * matching handler, with ItemStorage.LockChangedEvent and UnlockChangedEvent around the whole
 * batch. The skipCheck flag reaches every giver, but only GiveResourceReward reads it. PlayEffects
 * and PlayEffectsOnGui look up RewardTypeToEffect the same way, and only run when the current
 * location has reward animation enabled. CorrectRewards and StackRelicRewards rewrite relic card
 * rewards before they are shown or given, and the Create helpers build single rewards that the
 * givers can read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Animations;
using Sh.Collections;
using Sh.Utils;
using Sh.Portal;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Storage;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Inventory;
using Sh.UnityUI.Screens;
using Sh.UnityUI.Tooltips;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Log = Sh.Utils.Log;
using Resources = Sh.Settings.Resources;

namespace Sh
{
    public static class RewardsManager
    {
        /// <summary>
        /// Dispatch table used by Give. UNIT_REWARD, CLAN_GIFT_REWARD and CARD_PACK_REWARD map to
        /// empty delegates, so Give does nothing for them. RANDOM_VISUAL_REWARD only logs an error.
        /// A Type missing from this table makes the Dictionary indexer in Give throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<Reward.Types.Type, ResourceGiverDelegate> RewardTypeToGiver = new Dictionary<Reward.Types.Type, ResourceGiverDelegate>
        {
            {Reward.Types.Type.EQUIPMENT_REWARD, GiveEquipmentReward},
            {Reward.Types.Type.RESOURCES_REWARD, GiveResourceReward},
            {Reward.Types.Type.UNIT_REWARD, delegate { }},
            {Reward.Types.Type.HAPPINESS_REWARD, GiveHappinessReward},
            {Reward.Types.Type.CHEST_REWARD, GiveChestReward},
            {Reward.Types.Type.EXPERIENCE_REWARD, GiveExperienceReward},
            {Reward.Types.Type.CRAFT_PIECE_REWARD, GiveCraftPieceReward},
            {Reward.Types.Type.ANIMAL_REWARD, GiveAnimalReward},
            {Reward.Types.Type.WORKER_REWARD, GiveWorkerReward},
            {Reward.Types.Type.PREMIUM_REWARD, GivePremiumReward},
            {Reward.Types.Type.AUTO_CLICKER_REWARD, GiveAutoClickerReward},
            {Reward.Types.Type.SOUL_MODIFIER_REWARD, GiveSoulModifierReward},
            {Reward.Types.Type.TROPHY_ROOM_PEDESTAL_REWARD, GiveTrophyPedestalReward},
            {Reward.Types.Type.EQUIPMENT_VIEW_REWARD, GiveEquipmentViewReward},
            {Reward.Types.Type.GEMSTONE_REWARD, GiveGemstoneReward},
            {Reward.Types.Type.CASTLE_CUSTOMIZE, GiveCastleCustomizeReward},
            {Reward.Types.Type.SPELL_REWARD, GiveSpellReward},
            {Reward.Types.Type.DAILY_QUEST_POINTS, GiveDailyQuestPointsReward},
            {Reward.Types.Type.CLAN_GIFT_REWARD, delegate { }},
            {Reward.Types.Type.RUNE_REWARD, GiveRuneReward},
            {Reward.Types.Type.CARD_PACK_REWARD, delegate { }},
            {Reward.Types.Type.RANDOM_VISUAL_REWARD, delegate { Log.Logger.Error("Random equipment reward can not be given!"); }},
            {Reward.Types.Type.COLLECTOR_PASS_REWARD, GiveCollectorsPassReward},
            {Reward.Types.Type.VOTING, GiveVotingReward},
            {Reward.Types.Type.PRESENT_REWARD, GivePresentsReward},
            {Reward.Types.Type.RELIC_CARD_REWARD, GiveRelicReward},
            {Reward.Types.Type.ETHER_MODIFIER_REWARD, GiveEtherMultiplier},
        };
        
        /// <summary>
        /// Only these five types have effects. PlayEffects and PlayEffectsOnGui check ContainsKey
        /// first, so any other type is skipped without an error. CLAN_GIFT_REWARD has an effect
        /// here even though its giver does nothing.
        /// </summary>
        private static readonly Dictionary<Reward.Types.Type, EffectPlayerDelegate> RewardTypeToEffect = new Dictionary<Reward.Types.Type, EffectPlayerDelegate>
        {
            {Reward.Types.Type.RESOURCES_REWARD, PlayResourceEffects},
            {Reward.Types.Type.HAPPINESS_REWARD, PlayHappinessEffects},
            {Reward.Types.Type.CHEST_REWARD, PlayChestEfects},
            {Reward.Types.Type.EQUIPMENT_REWARD, PlayEquipmentEffects},
            {Reward.Types.Type.CLAN_GIFT_REWARD, PlayClanGiftEffects},
        };

        /// <summary>
        /// Reads the SpellReward extension and adds its Count to the spell provider's storage. An
        /// unknown SpellId is logged and ignored. The skipcheck flag is not used.
        /// </summary>
        private static void GiveSpellReward(Reward reward, bool skipcheck)
        {
            var rewExt = reward.GetExtension<SpellReward>(SpellReward.Ext);

            var spell = DataHelper.Spells.GetSpellProvider(rewExt.SpellId);

            if (spell == null)
            {
                Log.Logger.ErrorFormat("RewardsManager.GiveSpellReward: spell == null (id={0})", rewExt.SpellId);
                return;
            }

            spell.AddToStorage(rewExt.Count);
        }

        /// <summary>
        /// Signature of the RewardTypeToEffect handlers. end is the object the effect flies from,
        /// and parentGui is null when called through PlayEffects.
        /// </summary>
        private delegate void EffectPlayerDelegate(GameObject end, Reward reward, GameObject parentGui);

        /// <summary>
        /// Signature of the RewardTypeToGiver handlers. The bool is the skipCheck value passed to
        /// Give.
        /// </summary>
        private delegate void ResourceGiverDelegate(Reward reward, bool skipCheck);

        /// <summary>
        /// Builds a RESOURCES_REWARD with a ResourcesReward extension. This is the same extension
        /// that GiveResourceReward, EnoughCapacity and PlayResourceEffects read back.
        /// </summary>
        public static Reward CreateResourceReward(Resources resources)
        {
            ResourcesReward resourceRew = new ResourcesReward(resources);
            Reward reward = new Reward(Reward.Types.Type.RESOURCES_REWARD);
            reward.SetExtension(ResourcesReward.Ext, resourceRew);
            return reward;
        }

        /// <summary>
        /// Builds a CHEST_REWARD for one chest id, passing null as the second ChestReward
        /// constructor argument. GiveChestReward later reads ChestId and Amount from this
        /// extension.
        /// </summary>
        public static Reward CreateChestReward(int chestId)
        {
            ChestReward chestReward = new ChestReward(chestId, null);
            Reward reward = new Reward(Reward.Types.Type.CHEST_REWARD);
            reward.SetExtension(ChestReward.Ext, chestReward);
            return reward;
        }

        /// <summary>
        /// Returns quietly when rewards is null, there is no game or location, or the location
        /// state turns reward animation off. Each effect is called with a null parentGui.
        /// </summary>
        public static void PlayEffects(GameObject end, IList<Reward> rewards)
        {
            if (rewards == null || Game.Instance == null || Game.Instance.Location == null || !Game.Instance.Location.GetState().RewardAnimationEnabled) return;

            foreach (var reward in rewards)
            {
                if (RewardTypeToEffect.ContainsKey(reward.Type))
                {
                    RewardTypeToEffect[reward.Type](end, reward, null);
                }
            }
        }
        
        /// <summary>
        /// Same gating and lookup as PlayEffects, but forwards parentGui to every effect player so
        /// the effect can be placed under that GUI object.
        /// </summary>
        public static void PlayEffectsOnGui(GameObject end, IList<Reward> rewards, GameObject parentGui)
        {
            if (rewards == null || Game.Instance == null || Game.Instance.Location == null || !Game.Instance.Location.GetState().RewardAnimationEnabled) return;

            foreach (var reward in rewards)
            {
                if (RewardTypeToEffect.ContainsKey(reward.Type))
                {
                    RewardTypeToEffect[reward.Type](end, reward, parentGui);
                }
            }
        }

        /// <summary>
        /// Core dispatcher. A null sequence is a no-op. Rewards are handled in enumeration order,
        /// and the storage changed-event lock is taken before the first giver and released after
        /// the last one.
        /// </summary>
        private static void Give(IEnumerable<Reward> rewards, bool skipCheck)
        {
            if (rewards == null) return;

            ItemStorage.LockChangedEvent();

            foreach (var reward in rewards)
            {
                RewardTypeToGiver[reward.Type](reward, skipCheck);
            }

            ItemStorage.UnlockChangedEvent();
        }

        /// <summary>
        /// Gives rewards with the capacity check on. Resource rewards that do not fit are not
        /// applied.
        /// </summary>
        public static void Give(IEnumerable<Reward> rewards)
        {
            Give(rewards, false);
        }

        /// <summary>
        /// Gives rewards with skipCheck true, so resource rewards are applied even past storage
        /// capacity.
        /// </summary>
        public static void GiveWithoutCheck(IEnumerable<Reward> rewards)
        {
            Give(rewards, true);
        }
        
        /// <summary>
        /// Wraps one reward in a list so it goes through the same locked batch path.
        /// </summary>
        public static void GiveWithoutCheck(Reward reward)
        {
            GiveWithoutCheck(new List<Reward>() {reward});
        }

        /// <summary>
        /// Adds up every RESOURCES_REWARD into one collection before asking the location whether it
        /// fits, so the total is checked. For example, two rewards of 100 of one resource are
        /// checked as 200. GiveResourceReward instead checks each reward alone against the current
        /// amounts. All other reward types are ignored here.
        /// </summary>
        public static bool EnoughCapacity(IEnumerable<Reward> rewards)
        {
            var alloc = new ResourcesCollection();
            foreach (var r in rewards)
            {
                if (r.Type == Reward.Types.Type.RESOURCES_REWARD)
                {
                    var resRew = r.GetExtension(ResourcesReward.Ext);

                    alloc += ResourcesCollection.CreateFromData(resRew.Resources);
                }
            }

            return Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(alloc);
        }

        /// <summary>
        /// Works out the resources returned for dissolving count cards of a relic. A negative count
        /// throws ArgumentException and zero returns null. Otherwise it takes the relic's
        /// DestructionReward and multiplies the collection by count. It throws if the hero item,
        /// its Relic extension or the DestructionReward cannot be found.
        /// </summary>
        public static ResourcesCollection GetResourcesForDissolve(int relicId, int count)
        {
            if (count < 0)
            {
                throw new ArgumentException(@"DefaultHeroRelicCardsDissolver.Dissolve count less than zero");
            }
            
            if (count == 0)
            {
                return null;
            }

            var constellationItem = DataHelper.Heroes.GetItemById(relicId);
            var relicExt = constellationItem != null ? constellationItem.GetExtension(Relic.Ext) : null;
            var resources = relicExt != null ? relicExt.DestructionReward : null;
            
            if (resources == null)
            {
                throw new Exception(@"DefaultHeroRelicCardsDissolver.Dissolve cannot find destructionReward");
            }

            var result = ResourcesCollection.CreateFromData(resources) * count;

            return result;
        }

        /// <summary>
        /// Extension method that returns a new list. Relic card rewards with the same RelicId are
        /// merged into one reward placed where the first one appeared. Non-relic rewards keep their
        /// order and are passed through as the same objects. Each relic reward scans the lists
        /// again, so cost grows with the square of the list length.
        /// </summary>
        public static IList<Reward> StackRelicRewards(this IList<Reward> rewards)
        {
            List<Reward> newRewards = new List<Reward>();

            foreach (var rew in rewards)
            {
                if (rew.Type == Reward.Types.Type.RELIC_CARD_REWARD)
                {
                    var rewExt = rew.GetExtension(RelicCardReward.Ext);
                    
                    // A merged reward for this RelicId is already in the output, so later rewards
                    // for the same relic are dropped here because their counts were already summed
                    // in.
                    if (newRewards.Any(x => x.Type == Reward.Types.Type.RELIC_CARD_REWARD && x.GetExtension(RelicCardReward.Ext).RelicId == rewExt.RelicId))
                    {
                        continue;
                    }

                    var relicReward = new Reward(Reward.Types.Type.RELIC_CARD_REWARD);
                    // The merged count is the sum of the Count fields of relic card rewards with
                    // this RelicId. For example, three rewards for relic 7 with counts 2, 1 and 5
                    // become one reward of count 8.
                    relicReward.SetExtension(RelicCardReward.Ext, new RelicCardReward(rewExt.RelicId, rewards.Where(x => x.Type == Reward.Types.Type.RELIC_CARD_REWARD && x.GetExtension(RelicCardReward.Ext).RelicId == rewExt.RelicId).Sum(x => x.GetExtension(RelicCardReward.Ext).Count)));
                    
                    // The merged reward is a new object that carries only RelicId and Count, built
                    // with the two-argument RelicCardReward constructor.
                    newRewards.Add(relicReward);
                }
                else
                {
                    newRewards.Add(rew);
                }
            }

            return newRewards;
        }

        /// <summary>
        /// Splits each relic card reward by how many of its cards the hero storage reports as
        /// dissolvable. For example, a reward of 5 cards with a dissolve count of 3 becomes one
        /// reward of 3 cards with the dissolve resources attached, followed by one reward of 2
        /// cards with null in that slot. A zero dissolve count keeps the original reward unchanged.
        /// </summary>
        public static IList<Reward> CorrectRewards(IList<Reward> rewards)
        {
            List<Reward> newRewards = new List<Reward>();
            
            foreach (var rew in rewards)
            {
                if (rew.Type == Reward.Types.Type.RELIC_CARD_REWARD)
                {
                    var extensionFromReward = rew.GetExtension(RelicCardReward.Ext);
                    
                    var relicId = extensionFromReward.RelicId;
                    var relicCount = extensionFromReward.Count;
                    
                    // The dissolve count is passed straight to GetResourcesForDissolve, so a
                    // negative value from the hero storage would throw there.
                    var dissolveCount = Game.Instance.Location.Heroes.GetStorage().GetCountToDissolve(relicId, relicCount);

                    if (dissolveCount != 0)
                    {
                        var resCollection = GetResourcesForDissolve(relicId, dissolveCount);

                        List<Resources.Types.ResourceValue> resVals = new List<Resources.Types.ResourceValue>();

                        // Rebuilds the collection as ResourceValue entries (key, value, null)
                        // because ResourcesReward is built from Resources data, not from a
                        // ResourcesCollection.
                        foreach (var res in resCollection)
                        {
                            resVals.Add(new Resources.Types.ResourceValue(res.Key, res.Value, null));
                        }

                        var resources = new Resources(resVals);

                        var resReward = new Reward(Reward.Types.Type.RESOURCES_REWARD);
                        var resRew = new ResourcesReward(resources);
                        resReward.SetExtension(ResourcesReward.Ext, resRew);
                        
                        // Reuses rew.Type, which is RELIC_CARD_REWARD in this branch, and attaches
                        // the resources reward as the third RelicCardReward argument.
                        var newReward = new Reward(rew.Type);

                        var relicCardRew = new RelicCardReward(relicId, dissolveCount, resReward);
                        
                        newReward.SetExtension(RelicCardReward.Ext, relicCardRew);

                        newRewards.Add(newReward);
                        
                        // When the dissolve count equals the card count, this is zero and no
                        // second reward is added. A dissolve count above the card count also adds
                        // none.
                        var notDissolvable = relicCount - dissolveCount;

                        if (notDissolvable > 0)
                        {
                            newReward = new Reward(rew.Type);

                            relicCardRew = new RelicCardReward(relicId, notDissolvable, null);

                            newReward.SetExtension(RelicCardReward.Ext, relicCardRew);

                            newRewards.Add(newReward);
                        }
                    }
                    else
                    {
                        newRewards.Add(rew);
                    }
                }
                else
                {
                    newRewards.Add(rew);
                }
            }
            
            return newRewards;
        }

        /// <summary>
        /// Adds one copy of the reward's equipment to location storage and logs the item id and
        /// index first.
        /// </summary>
        private static void GiveEquipmentReward(Reward reward, bool skipCheck)
        {
            var ext = reward.GetExtension(EquipmentReward.Ext);
            var eq = StoredItemFactory.CreateEquipmentCandidate(ext.Equipment, 1);
            Log.Logger.LogFormat("[STORAGE_OPERATION] ADD (GiveEquipmentReward) item {0}, index {1}", eq.GetItemId(), eq.Index);
            Game.Instance.Location.Storage.Add(eq);
        }

        /// <summary>
        /// Starts one resource flight for each resource value in the reward. Diamonds also get
        /// floating "+N" text at end, using the color from ColorUtils.ResourceColors.
        /// </summary>
        private static void PlayResourceEffects(GameObject end, Reward reward, GameObject parentGui)
        {
            var ext = reward.GetExtension(ResourcesReward.Ext);

            foreach (var r in ext.Resources.ValuesList)
            {
                if (r.Type == ResourceType.DIAMOND)
                {
                    CollectedResourcesFlight.ShowFlyingTextOnTransform(end.transform, $"+{r.Value}", ColorUtils.ResourceColors[r.Type]);
                }
                CollectedResourcesFlight.Start(end, r.Type, r.Value, parentGui);
            }
        }

        /// <summary>
        /// Happiness uses the same flight as resources, with null as the resource type and the
        /// happiness delta as the amount.
        /// </summary>
        private static void PlayHappinessEffects(GameObject end, Reward reward, GameObject parentGui)
        {
            var ext = reward.GetExtension(HappinessReward.Ext);
            CollectedResourcesFlight.Start(end, null, ext.DeltaHappiness, parentGui);
        }

        /// <summary>
        /// Runs only when the main screen exists and has a Storage context button. The chest icon
        /// flies from end's world position to the button's rect center, which TransformPoint
        /// converts from the button's local space to world space.
        /// </summary>
        private static void PlayChestEfects(GameObject end, Reward reward, GameObject parentGui)
        {
            if (!Main.Instance.ScreenManager.HasScreen<MainScreen>())
            {
                return;
            }

            var contextbutton = Main.Instance.ScreenManager.GetScreen<MainScreen>().GetContextButton(ButtonType.Storage);

            if(!contextbutton.HasValue)
            {
                return;
            }

            var rewExt = reward.GetExtension(ChestReward.Ext);

            var chest = DataHelper.Chests.GetChest(rewExt.ChestId);

            var icon = chest.GetIcon();

            var btnTransform = contextbutton.Value.button.GetComponent<RectTransform>();

            var endPos = btnTransform.TransformPoint(btnTransform.rect.center);

            Game.Instance.TryToPlayEffectWithSprite(end.transform.position, endPos, icon, parentGui);
        }
        
        /// <summary>
        /// Same path and checks as the chest effect. A reward with no Equipment plays nothing, and
        /// the icon comes from the equipment's tier.
        /// </summary>
        private static void PlayEquipmentEffects(GameObject end, Reward reward, GameObject parentGui)
        {
            if (!Main.Instance.ScreenManager.HasScreen<MainScreen>())
            {
                return;
            }

            var contextbutton = Main.Instance.ScreenManager.GetScreen<MainScreen>().GetContextButton(ButtonType.Storage);

            if(!contextbutton.HasValue)
            {
                return;
            }

            var rewExt = reward.GetExtension(EquipmentReward.Ext);

            if (rewExt.Equipment == null)
            {
                return;
            }
            
            var icon = Main.Instance.ResourcesManager.Icons.Get(DataHelper.EquipmentData.GetEquipmentTier(rewExt.Equipment.TierId).Icon);

            var btnTransform = contextbutton.Value.button.GetComponent<RectTransform>();

            var endPos = btnTransform.TransformPoint(btnTransform.rect.center);

            Game.Instance.TryToPlayEffectWithSprite(end.transform.position, endPos, icon, parentGui);
        }

        /// <summary>
        /// Runs only on the main screen when the player is in a clan and there is a Chat context
        /// button. It flies the fixed "clanGiftIcon" sprite to that button.
        /// </summary>
        private static void PlayClanGiftEffects(GameObject end, Reward reward, GameObject parentGui)
        {
            if (!Main.Instance.ScreenManager.HasScreen<MainScreen>())
            {
                return;
            }

            if (!Main.Instance.Session.ClanManager.IsPlayerInClan())
            {
                return;
            }

            var contextbutton = Main.Instance.ScreenManager.GetScreen<MainScreen>().GetContextButton(ButtonType.Chat);

            if(!contextbutton.HasValue)
            {
                return;
            }
            
            var icon = Main.Instance.SpriteStorages.SmallRewardIcons.GetSprite("clanGiftIcon");

            var btnTransform = contextbutton.Value.button.GetComponent<RectTransform>();

            var endPos = btnTransform.TransformPoint(btnTransform.rect.center);

            Game.Instance.TryToPlayEffectWithSprite(end.transform.position, endPos, icon, parentGui);
        }

        /// <summary>
        /// With skipCheck true the delta is always applied. Otherwise it is applied only if the
        /// location has room for all of it, and if not the reward is dropped without any log.
        /// </summary>
        private static void GiveResourceReward(Reward reward, bool skipCheck)
        {
            var extension = reward.GetExtension(ResourcesReward.Ext);
            
            var res = ResourcesCollection.CreateFromData(extension.Resources);
            
            if (skipCheck || Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(res))
                Game.Instance.Location.OurResources.DeltaResources(res);
        }

        /// <summary>
        /// The extension is read before the Game.Instance check. A null instance is logged and the
        /// reward is not applied.
        /// </summary>
        private static void GiveHappinessReward(Reward reward, bool skipCheck)
        {
            var extension = reward.GetExtension(HappinessReward.Ext);

            if (Game.Instance == null)
            {
                Log.Logger.Error("Game.Instance is null");
                return;
            }

            Game.Instance.Location.Happiness.DeltaCurrent(extension.DeltaHappiness);
        }

        /// <summary>
        /// Gives Amount chests of ChestId through GiveChest, with "GiveChestReward" as the reason
        /// in the storage log.
        /// </summary>
        private static void GiveChestReward(Reward reward, bool skipCheck)
        {
            var extension = reward.GetExtension(ChestReward.Ext);
            GiveChest(extension.ChestId, extension.Amount, "GiveChestReward");
        }

        /// <summary>
        /// Adds one chest, then opens the first chest in storage whose item id matches. That can be
        /// a chest that was already there, not the new one.
        /// </summary>
        public static void GiveChestAndOpenImmediately(int chestId, string reason)
        {
            GiveChest(chestId, 1, reason);
            
            var storedChest = Game.Instance.Location.Storage.Chests.FirstOrDefault(element => element.GetItemId() == chestId);
            OpenChestCommand.Send(storedChest, null);
        }

        /// <summary>
        /// Logs an error when the current location is not the player's normal location, but still
        /// adds the chest to that location's storage.
        /// </summary>
        public static void GiveChest(int chestId, int amount, string reason)
        {
            var chest = DataHelper.Chests.GetChest(chestId);

            var storedChest = StoredItemFactory.CreateChestCandidate(chest, amount);

            if (!Game.IsOurNormalLocation()) Log.Logger.Error("RewardsManager.GiveChest not our location");

            Log.Logger.LogFormat("[STORAGE_OPERATION] ADD ({0}) item {1}, index {2}", reason, storedChest.GetItemId(), storedChest.Index);
            Game.Instance.Location.Storage.Add(storedChest);
        }

        /// <summary>
        /// Adds the reward's experience to the location's level manager.
        /// </summary>
        private static void GiveExperienceReward(Reward reward, bool skipCheck)
        {
            var extension = reward.GetExtension(ExperienceReward.Ext);

            Game.Instance.Location.LevelManager.AddExperience(extension.Experience);
        }

        /// <summary>
        /// Looks up the craft piece by id and adds Count of it to storage, logging the operation.
        /// </summary>
        private static void GiveCraftPieceReward(Reward reward, bool skipCheck)
        {
            var craftRew = reward.GetExtension(CraftPieceReward.Ext);
            var piece = DataHelper.Craft.GetCraftPiece(craftRew.CraftPieceId);
            var storagItem = StoredItemFactory.CreateCraftPieceCandidate(piece, craftRew.Count);
            Log.Logger.LogFormat("[STORAGE_OPERATION] ADD (GiveCraftPieceReward) item {0}, index {1}", storagItem.GetItemId(), storagItem.Index);
            Game.Instance.Location.Storage.Add(storagItem);
        }

        /// <summary>
        /// Unlocks the customization item for its category. No storage item is created.
        /// </summary>
        private static void GiveCastleCustomizeReward(Reward reward, bool skipcheck)
        {
            var ext = reward.GetExtension(CastleCustomizeReward.Ext);

            Game.Instance.Location.CustomizeCastleManager.SetItemUnlocked(ext.Item.CategoryType, ext.Item.ItemId);
        }

        /// <summary>
        /// Adds Count of the gemstone to storage. Unlike the equipment and craft givers, nothing is
        /// logged.
        /// </summary>
        private static void GiveGemstoneReward(Reward reward, bool skipCheck)
        {
            var gemsRew = reward.GetExtension(GemstoneReward.Ext);
            var gemItem = StoredItemFactory.CreateGemstoneCandidate(gemsRew.Gemstone, gemsRew.Count);
            Game.Instance.Location.Storage.Add(gemItem);
        }

        /// <summary>
        /// Adds one new animal with the given AnimalId to the location.
        /// </summary>
        private static void GiveAnimalReward(Reward reward, bool skipCheck)
        {
            var ext = reward.GetExtension(AnimalReward.Ext);

            Game.Instance.Location.Animals.AddNewAnimal(ext.AnimalId);
        }

        /// <summary>
        /// Adds one worker. The reward's contents are not read.
        /// </summary>
        private static void GiveWorkerReward(Reward reward, bool skipcheck)
        {
            Game.Instance.Location.AddWorker();
        }

        /// <summary>
        /// Extends premium instead of starting it from now. For example, with 2 days left and a
        /// 7-day Duration, the new end is server time plus 9 days, all in the units GameTime and
        /// Duration share.
        /// </summary>
        private static void GivePremiumReward(Reward reward, bool skipCheck)
        {
            var ext = reward.GetExtension(PremiumReward.Ext);
            var timeLeftBeforeEnd = Main.Instance.Session.PremiumState.GetTimeToEnd();
            var end = GameTime.ServerTime + timeLeftBeforeEnd + ext.Duration;
            Main.Instance.Session.Features.AddFromPremiumAccount(ext.PremiumId, end, true);
        }

        /// <summary>
        /// Adds an auto clicker with the reward's id and working seconds.
        /// </summary>
        private static void GiveAutoClickerReward(Reward reward, bool skipCheck)
        {
            var ext = reward.GetExtension(AutoClickerReward.Ext);
            Game.Instance.Location.AutoClickers.Add(ext.AutoClickerId, ext.WorkingSeconds);
        }

        /// <summary>
        /// Always sets the portal soul modifier to 3, whatever the reward contains.
        /// </summary>
        private static void GiveSoulModifierReward(Reward reward, bool skipCheck)
        {
            Main.Instance.Session.TravelMap.Portal.SetCurrenSoulModifier(3f);
        }

        /// <summary>
        /// Force-opens the trophy room pedestal given by PedestalId.
        /// </summary>
        private static void GiveTrophyPedestalReward(Reward reward, bool skipCheck)
        {
            var ext = reward.GetExtension(TrophyRoomPedestalReward.Ext);

            Game.Instance.Location.TrophyManager.ForceOpenPedestal(ext.PedestalId);
        }

        /// <summary>
        /// Looks up the equipment view by ViewId and adds one copy to storage.
        /// </summary>
        private static void GiveEquipmentViewReward(Reward reward, bool skipCheck)
        {
            var ext = reward.GetExtension(EquipmentViewReward.Ext);

            var view = DataHelper.EquipmentData.GetEquipmentView(ext.ViewId);

            var eq = StoredItemFactory.CreateEquipmentViewCandidate(view, 1);

            Game.Instance.Location.Storage.Add(eq);
        }

        /// <summary>
        /// Adds the reward's quest points to the current daily quest points.
        /// </summary>
        private static void GiveDailyQuestPointsReward(Reward reward, bool skipCheck)
        {
            var ext = reward.GetExtension(DailyQuestPointsReward.Ext);

            int points = ext.QuestPoints;

            Game.Instance.Location.Quests.DailyQuests.AddCurrentPoints(points);
        }

        /// <summary>
        /// Looks up the rune by RuneId and adds Count of it to storage.
        /// </summary>
        private static void GiveRuneReward(Reward reward, bool skipCheck)
        {
            var ext = reward.GetExtension(RuneReward.Ext);

            var powderData = DataHelper.Runes.GetRune(ext.RuneId);

            var powder = StoredItemFactory.CreateRuneCandidate(powderData, ext.Count);

            Game.Instance.Location.Storage.Add(powder);
        }

        /// <summary>
        /// Turns on the collector's pass of the given collection set. An unknown set is logged and
        /// skipped.
        /// </summary>
        private static void GiveCollectorsPassReward(Reward reward, bool skipCheck)
        {
            var extFromReward = reward.GetExtension(CollectorPassReward.Ext);
            
            var colSet = Main.Instance.Session.Collections.GetCollectionSet(extFromReward.CollectionSetId);
            
            if (colSet == null)
            {
                Log.Logger.Error($"{nameof(RewardsManager)}.{nameof(GiveCollectorsPassReward)} no collection for given set");
                return;
            }

            var colPass = colSet.GetCollectorsPass();
            
            colPass.EnableFromReward();
        }
        
        /// <summary>
        /// Hands the whole VotingReward extension to the session's voting state.
        /// </summary>
        private static void GiveVotingReward(Reward reward, bool skipCheck)
        {
            var casteRewExtension = reward.GetExtension(VotingReward.Ext);
            
            Main.Instance.Session.Vote.AddVotingFromReward(casteRewExtension);
        }

        /// <summary>
        /// Only applies in the player's own normal location. Elsewhere it returns without a log.
        /// The present is reserved once per unit of Count, so a Count of zero or less reserves
        /// nothing.
        /// </summary>
        private static void GivePresentsReward(Reward reward, bool skipCheck)
        {
            if (Game.IsNotOurNormalLocation())
            {
                return;
            }
            
            var extFromReward = reward.GetExtension(PresentReward.Ext);
            
            var present = DataHelper.Presents.GetPresent(extFromReward.PresentId);
            
            if(present == null){
                Log.Logger.ErrorFormat("RewardsManager.GivePresentsReward ({0}): present == null", extFromReward.PresentId);
                return;
            }
            
            for(int i = 0; i < extFromReward.Count; i++)
            {
                Main.Instance.Session.Presents.AddReservedPresentInRuntime(present);
            }
        }
        
        /// <summary>
        /// Only applies in the player's own normal location. It changes the hero storage's relic
        /// card count by Count.
        /// </summary>
        private static void GiveRelicReward(Reward reward, bool skipcheck)
        {
            if (!Game.IsOurNormalLocation())
            {
                return;
            }
            
            var extFromReward = reward.GetExtension(RelicCardReward.Ext);

            Game.Instance.Location.Heroes.GetStorage().DeltaRelicCards(extFromReward.RelicId, extFromReward.Count);
        }
        
        /// <summary>
        /// Reads MultiplierPercent from the coop ether modifier data and applies it with the
        /// reward's Quantity.
        /// </summary>
        private static void GiveEtherMultiplier(Reward reward, bool skipCheck)
        {
            var extFromReward = reward.GetExtension(EtherModifierReward.Ext);

            var modifier = DataHelper.Coop.GetEtherModifier(extFromReward.EtherModifierId).MultiplierPercent;
            
            Main.Instance.Session.Coop.ApplyGetEtherModifierReward(extFromReward.Quantity, modifier);
        }
    }
}
