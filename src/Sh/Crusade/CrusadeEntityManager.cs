/*
 * Holds the client model of one running crusade. Init loads the throne level, battle number,
 * units, spells, shop and a sorted opponent list from the server state, and ProcessChanges
 * advances them after each battle. BattleNum drives most queries: the opponent at BattleNum + 1 is
 * the next squad to fight, and wins and earned coins are derived from BattleNum. The class also
 * keeps its own current and maximum resource collections to serve as the resource context, so
 * UpdateResources must run before any resource query.
 */
namespace Sh.Crusade
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
    using Clans;
    using Festivals;
    using Heroes;
	using Location;
	using ServerInteraction;
	using Battle.LoadingTasks;
    using ServerInteraction.Commands;
    using Settings;
	using static Settings.MercenaryByFighterStat.Types;
	using static Settings.Resources.Types;
    using UnityUI;
    using UnityUI.GuiSystem;

    public class CrusadeEntityManager : ILocationResourcesContext
    {
        public int ThroneLevel { get; private set; }
        public int BattleNum { get; private set; }

        public CrusadeUnitsManager Units { get; private set; }
        public CrusadeSpellsManager Spells { get; private set; }
        public List<CrusadeOpponentWrapper> Enemies { get; private set; }
        public CrusadeShopManager Shop { get; private set; }

        public string PlayerName { get; private set; }
        public int PlayerLevel { get; private set; }
        public IClanDataFull PlayerClan { get; private set; }

        public CrusadeEntityManager()
        {
            Units = new CrusadeUnitsManager();
            Spells = new CrusadeSpellsManager();
            Enemies = new List<CrusadeOpponentWrapper>();
            Shop = new CrusadeShopManager();
        }

        /// <summary>
        /// Units get a hero only when the state reports one, otherwise null. InitEnemies runs last
        /// because it reads ThroneLevel and BattleNum, which are set at the top.
        /// </summary>
        public void Init(CrusadeState crusade)
        {
            ThroneLevel = crusade.Throne;
            BattleNum = crusade.BattleNum;

            Units.Init(crusade.MaxActiveUnitsCount,
                crusade.UnitsList,
                crusade.ActiveUnitsList,
                crusade.ReserveUnitsList,
                crusade.HasHero ? HeroData.CreateFromServerData(crusade.Hero) : null);

            Spells.Init(crusade.MaxActivePreparedSpellsCount,
                crusade.MaxActivePurchasedSpellsCount,
                crusade.ActiveSpellsList,
                crusade.ReserveSpellsList);

            Shop.Init(ThroneLevel,
                crusade.AvgFighterStat,
                crusade.IsPromo,
                crusade.ShopState.MercenariesList,
                crusade.ShopState.BoughtSpellGoodIdsList);

            InitEnemies(crusade);
        }

        public void SetPlayerInfo(string name, int level, IClanDataFull clan)
        {
            PlayerName = name;
            PlayerLevel = level;
            PlayerClan = clan;
        }

        public void UpdateResources(ResourcesCollection currentResources, ResourcesCollection maxResources)
        {
            _currentResources = currentResources;
            _maxResources = maxResources;
        }

        /// <summary>
        /// Builds one wrapper per opponent. Each reward pack holds any festival extras for that
        /// battle followed by the throne reward pack whose BattleNum equals the opponent's Index.
        /// First throws if the throne settings lack that index. Opponents numbered below the
        /// current BattleNum get all units marked dead.
        /// </summary>
        private void InitEnemies(CrusadeState crusade)
        {
            var opponents = crusade.OpponentsList;

            var opponentRewards = DataHelper.Crusade.GetThroneSettings(ThroneLevel);
            Enemies.Clear();

	        foreach (var opponent in opponents)
	        {
		        var rewards = opponentRewards.RewardsList.First(r => r.BattleNum == opponent.Index);

		        var rewardElements = new List<RewardElement>();

		        var additionalRewards = FestivalsAdditionalResources.AdditionalCrusadeRewards;
		        // Festival extras are indexed from zero while opponent indices start at one. For
		        // Index 3 the list needs at least 3 entries, and entry 2 is used.
		        if (additionalRewards != null && additionalRewards.Count >= opponent.Index)
			        rewardElements.AddRange(additionalRewards[opponent.Index - 1].ElementsList);
		        rewardElements.Add(new RewardElement(null,
			        new RewardPackRef(rewards.RewardPackId), null, null, null, null));

		        var pack = new RewardPack(rewardElements);

		        var replay = crusade.BattleReplaysList.FirstOrDefault(r => r.OpponentIndex == opponent.Index);
		        // A replay id of 0 is stored both when there is no replay and when the replay is
		        // not supported.
		        var replayId = replay != null && replay.ReplaySupported ? replay.ReplayId : 0;

		        var enemy = new CrusadeOpponentWrapper(opponent, pack, rewards.IsSpecial, rewards.IsTopReward, replayId);
		        if (enemy.BattleNum < BattleNum)
			        enemy.SetAllUnitsDead();

		        Enemies.Add(enemy);
	        }

            // Sorting by BattleNum lets GetWinCount take Last() as the final opponent.
            Enemies.Sort((e1, e2) =>
            {
                return e1.BattleNum.CompareTo(e2.BattleNum);
            });
        }

        public void StartBattle(IBattleSceneProvider battleSceneProvider)
        {
            // The scene receives the units of the opponent at BattleNum + 1, as chosen by
            // GetNextEnemySquad.
            Main.Instance.SceneController.StartCrusadeBattle(battleSceneProvider, GetNextEnemySquad().Units);
        }

        public void ShowManagementUi(BattleResultType? battleResult = null)
        {
            // _battleScene comes from SetBattleScene, and battleResult is null when the dialog is
            // not opened after a battle.
            Main.Instance.GuiManager.ShowDialog<CrusadeManagementDialog>().Init(_battleScene, battleResult);
            Main.Instance.Session.Captcha.OnCrusadeBattleEndAndShowDialog();
        }

        public void ShowCrusadeWonUi(BattleResultType result)
        {
            Main.Instance.GuiManager.ShowDialog<CrusadeWinDialog>();
        }

        public void SetBattleScene(IBattleSceneProvider battleScene)
        {
            // Must precede IncreaseZoneNum, which dereferences _battleScene. It also restarts zone
            // counting from 0.
            _zoneNum = 0;
            _battleScene = battleScene;
        }

        public void IncreaseZoneNum()
        {
            ++_zoneNum;
            // Odd zone numbers shift the battleground and even ones restore it: zones 1, 2 and 3
            // give shifted, normal and shifted.
            _battleScene.GetBattleScene().SetBattlegroundShifted(_zoneNum % 2 == 1);
        }

        public void ProcessChanges(CrusadeBattleChanges changes)
        {
            // The server's next index becomes BattleNum. The opponent at BattleNum - 1 has all
            // units marked dead, and the one at BattleNum takes the server's current unit list.
            BattleNum = changes.NextBattleIndex;

            Units.Update(changes.ActiveUnitsList, changes.ReserveUnitsList);
            Spells.Update(changes.ActiveSpellsList, changes.ReserveSpellsList);

            var lastEnemy = Enemies.FirstOrDefault(e => e.BattleNum == BattleNum - 1);
            if (lastEnemy != null)
                lastEnemy.SetAllUnitsDead();

            var curEnemy = Enemies.FirstOrDefault(e => e.BattleNum == BattleNum);
            if (curEnemy != null)
                curEnemy.UpdateUnits(changes.CurrentOpponentUnitsList);

            // Replay ids are refreshed for every opponent and fall back to 0 when the change set
            // has no supported replay for it.
            foreach (var enemy in Enemies)
            {
                var replay = changes.BattleReplaysList.FirstOrDefault(r => r.OpponentIndex == enemy.BattleNum);
                var replayId = replay != null && replay.ReplaySupported ? replay.ReplayId : 0;

                enemy.UpdateReplay(replayId);
            }
        }

        public int GetWinCount()
        {
            if (Enemies.Count == 0) return 0;

            // Wins are BattleNum - 1, unless BattleNum is the last opponent's number and that
            // opponent is beaten, in which case every opponent counts. With 5 opponents, BattleNum
            // 3 gives 2 wins, and BattleNum 5 with the last beaten gives 5.
            var count = BattleNum - 1;

            var lastEnemy = Enemies.Last();
            if (BattleNum == lastEnemy.BattleNum && lastEnemy.IsBeaten())
                count = Enemies.Count;

            return count;
        }

        public void ProcessBuyMercenary(CrusadeBuyMercenaryResponse ext)
        {
            Units.AddNewUnit(ext.Mercenary, ext.Index, ext.IsActive);
        }

        public void ProcessBuySpell(CrusadeBuySpellResponse ext)
        {
            Spells.UpdateSpell(ext.Spell, ext.IsActive);
        }

        public void ReturnToLocation()
        {
            Main.Instance.SceneController.Reload(ReloadReason.ReturnFromCrusade);
        }

        public int CalculateEarnedCoins()
        {
            // Sums the Scores of each throne reward whose battle number is within the win count.
            // With 2 wins, the rewards for battles 1 and 2 count.
            var winCount = GetWinCount();

            var battleRewards = DataHelper.Crusade.GetThroneSettings(ThroneLevel).RewardsList;

            var coinsCount = 0;
            foreach (var reward in battleRewards)
            {
                if (reward.BattleNum <= winCount)
                    coinsCount += reward.Scores;
            }

            return coinsCount;
        }

        public BattleUnitSquad GetNextEnemySquad()
        {
            // Returns an empty squad with no hero when no opponent has number BattleNum + 1.
            var nextEnemy = Enemies.FirstOrDefault(e => e.BattleNum == BattleNum + 1);
            if (nextEnemy == null) return new BattleUnitSquad();

            return new BattleUnitSquad(nextEnemy.Hero, nextEnemy.Units.Select(u => u.Unit).ToList());
        }

        public bool IsLastWave()
        {
            // Max throws on an empty opponent list, so Init must have loaded opponents first.
            return BattleNum == Enemies.Select(e => e.BattleNum).Max();
        }

        public void CollectRewards()
        {
            // The collect command is sent first, and then the session's active crusade returns to
            // the location by reloading the scene.
            CrusadeCommands.CollectCrusadeReward();
            Main.Instance.Session.CrusadeManager.Active.ReturnToLocation();
        }

        private IBattleSceneProvider _battleScene;
        private int _zoneNum;

        private ResourcesCollection _currentResources;
        private ResourcesCollection _maxResources;

        /// <summary>
        /// Raised by DeltaResources with the type and its newly stored amount after each nonzero
        /// applied delta.
        /// </summary>
        public event Action<ResourceType, int> ResourceChanged;

        public bool HasEnoughResource(ResourceType resType, int amount)
        {
            return LocationResourcesHelper.HasEnoughResource(_currentResources, resType, amount);
        }

        public bool HasEnoughResources(ResourcesCollection price)
        {
            return LocationResourcesHelper.HasEnoughResources(_currentResources, price);
        }

        public bool HasEnoughPlaceForAllResources(ResourcesCollection insufficient)
        {
            return LocationResourcesHelper.HasEnoughPlaceForAllResources(_currentResources, _maxResources, insufficient);
        }

        public ResourcesCollection GetInsufficientResources(ResourcesCollection price)
        {
            return LocationResourcesHelper.GetInsufficientResources(_currentResources, price);
        }

        public int GetResource(ResourceType resType)
        {
            // Indexes _currentResources directly, so UpdateResources must have been called.
            return _currentResources[resType];
        }

        public void BuyResources(ResourcesCollection resources)
        {}

        public void DeltaResources(ResourcesCollection resources)
        {
            // Each entry goes through the single-type overload, so every type is capped and
            // floored on its own.
            foreach (var kvp in resources)
            {
                DeltaResources(kvp.Key, kvp.Value);
            }
        }

        public void DeltaResources(ResourceType resourceType, int value)
        {
            if (value == 0)
                return;

            var maxResourceValue = _maxResources[resourceType];
            var curResourceValue = _currentResources[resourceType];

            // Gains are capped at the room left below the maximum, and losses are floored at zero
            // further down. With max 100 and current 90, a value of 30 gives 10 and stores 100. A
            // value of -120 gives 90 - 120 = -30, which is stored as 0.
            var clampedValue = Math.Min(value, maxResourceValue - curResourceValue);
            // A gain with no room left returns here without storing a value or raising the event.
            if (clampedValue == 0)
                return;

            _currentResources[resourceType] = curResourceValue + clampedValue;

            if (_currentResources[resourceType] < 0)
                _currentResources[resourceType] = 0;

            if (ResourceChanged != null)
                ResourceChanged(resourceType, _currentResources[resourceType]);
        }

        public void OpenShop(Action callback = null)
        {
            // Queues a diamond-category shop opening to run once back in the location, then starts
            // the return.
            Main.Instance.Session.BackToLocationExecutor.AddExecution(new Sh.Location.BackToLocationExecution.OpenShopExecution(CategoryType.DIAMOND_CATEGORY));
            ReturnToLocation();
        }

        public bool IsOwnerResourceAvailable(ResourceType resType)
        {
            // A type is available only when the maximum collection contains it with a positive
            // limit.
            return _maxResources.Contains(resType) && _maxResources[resType] > 0;
        }
    }
}
