/*
 * Builds and drives a festival reward path: a graph of purchasable nodes read from settings, where
 * a node becomes available once every node that unlocks it is purchased. The constructor wraps
 * each settings node, links next and previous connections, and applies reward contents for the
 * current throne room grade. It then lays the graph out into padded rows from the root nodes
 * onward and tags each connection with a drawing direction. UnlockPrize deducts the price locally
 * and sends the server command. UpdateState applies server results, and once every node is
 * purchased the festival shop state is requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Festivals;
using Sh.Festivals.RatingTop;
using Sh.Rewards;
using Sh.ServerInteraction;
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using static Sh.UnityUI.StyleType;

namespace Sh.CommanderPath
{
  public class CommanderPathController
  {
    private readonly int _endTime;
    private readonly Dictionary<int, CommanderPathNodeWrapper> _nodes;
    private readonly CommanderPathSettings _settings;

    public event Action UpdateStateRequested;
    public event Action FestivalFinished;
    public event Action CurrencyDropSwitchedOff;

    private StyleType? _uiStyleType;
    public int CommanderPathId { get; private set; }
    public bool IsFinished { get; private set; }

    /// <summary>
    /// Seconds before EndTime at which currency drop stops. It stays zero until
    /// SetCurrencyDropSwithOffSeconds is called, so until then IsSwitchedOff turns true only at
    /// EndTime.
    /// </summary>
    private int _currencyDropSwithOffSeconds;

    /// <summary>
    /// Becomes true once server time reaches EndTime minus the offset; for example, EndTime 1000
    /// with offset 60 turns true at 940.
    /// </summary>
    public bool IsSwitchedOff
    {
      get { return EndTime - _currencyDropSwithOffSeconds <= GameTime.ServerTime; }
    }

    public int EndTime
    {
      get { return _endTime; }
    }

    public List<GridLevelVO> Levels { get; private set; }

    public FestivalAdController AdController { get; set; }
    public CurrencyShopSettings ShopSettings { get; set; }
    public FestivalRatingTop RatingTop { get; set; }
    public int FestivalId { get; private set; }

    public bool IsUpdating { get; private set; }

    public CommanderPathController(int id, int festivalId, int endTime)
    {
      CommanderPathId = id;
      FestivalId = festivalId;
      _endTime = endTime;
      _settings = DataHelper.CommanderPath.GetCommanderPathSettings(id);

      // ToDictionary throws if two settings nodes share an Id.
      _nodes = _settings.NodesList
        .ToDictionary(g => g.Id,
          g => new CommanderPathNodeWrapper(this, g.Id));

      foreach (var node in _nodes.Values)
      {
        node.Purchased += OnNodePurchased;
      }

      // Next holds the nodes whose UnlockedByList names this node, and Prev holds the nodes this
      // node names. An UnlockedByList id with no matching settings node throws
      // KeyNotFoundException.
      foreach (var settingsNode in _settings.NodesList)
      {
        _nodes[settingsNode.Id].SetConnections(
          _settings.NodesList
            .Where(x => x.UnlockedByList.Contains(settingsNode.Id))
            .Select(y => _nodes[y.Id])
            .ToList(),
          settingsNode.UnlockedByList
            .Select(x => _nodes[x])
            .ToList()
        );
      }

      // FirstOrDefault yields null when no contents match the current throne grade, and
      // UpdateRewardSettings then leaves node settings unset.
      UpdateRewardSettings(_settings.NodeContentsByThroneLevelList.FirstOrDefault(r =>
        r.ThroneLevel == Game.Instance.Location.Rooms.GetThroneRoomGrade()));

      // Level 0 holds the nodes with no predecessors; GridLevelVO pads it with Empty to at least
      // three entries.
      var startLevel = new GridLevelVO(0, _nodes.Values.Where(n => n.Prev.Count == 0).ToList());
      var levels = new LinkedList<GridLevelVO>();
      levels.AddFirst(startLevel);
      // Each pass builds the next row from the successors of the current row. Distinct removes
      // duplicates only within one row, so a node reachable at two depths appears in both rows.
      while (startLevel.Nodes.Any(n => n.Next.Count != 0))
      {
        var newLevel = new GridLevelVO(startLevel.LevelIdx + 1, startLevel.Nodes
          .Where(n => n.Next.Count != 0)
          .SelectMany(n => _nodes.Values.Where(x => n.Next.Any(next => next.Node == x)))
          .Distinct()
          .ToList()
        );

        // Directions compare a node's index in the current row with its successor's index in the
        // new row, both counted after Empty padding. For example, index 1 to index 2 is Right, and
        // 1 to 1 is Straight.
        for (int i = 0; i < startLevel.Nodes.Count; i++)
        {
          var node = startLevel.Nodes[i];
          for (int j = 0; j < node.Next.Count; j++)
          {
            node.Next[j].SetDirection(GetDirection(i, newLevel.Nodes.IndexOf(node.Next[j].Node)));
          }
        }

        startLevel = newLevel;
        // AddFirst puts deeper rows in front, so Levels starts at the deepest row and ends with
        // level 0.
        levels.AddFirst(startLevel);

        // Guards against cycles in UnlockedByList, which would keep producing non-empty rows.
        if (startLevel.LevelIdx > 100)
        {
          Logger.Error("Over 100 iterations. Infinite loop?");
          break;
        }
      }

      Levels = levels.ToList();
    }

    public void UpdateGameTime()
    {
      // Uses equality, so the event fires only when this is called during the exact second of the
      // switch-off time.
      if(EndTime - _currencyDropSwithOffSeconds == GameTime.ServerTime && CurrencyDropSwitchedOff != null)
        CurrencyDropSwitchedOff();
    }

    public void OnFestivalEnd()
    {
      // Unsubscribes from node Purchased events before marking finished, so later purchases no
      // longer request shop state.
      Dispose();
      IsFinished = true;
      if (FestivalFinished != null)
        FestivalFinished();
    }

    private void Dispose()
    {
      foreach (var node in _nodes.Values)
      {
        node.Purchased -= OnNodePurchased;
      }
    }

    private void OnNodePurchased()
    {
      // Every node purchase lands here, but shop state is requested only once no unpurchased node
      // remains.
      if (_nodes.Any(n => !n.Value.IsPurchased)) return;

      RefreshFestivalState(FestivalContentType.SHOP);
    }

    private void RefreshFestivalState(FestivalContentType type)
    {
      FestivalsCommands.RequestContentState(FestivalId, type);
    }

    public void UpdateState(FestivalCommanderPathState state)
    {
      // Clears the flag set by OnThroneRoomUpgraded.
      IsUpdating = false;

      // SetPurchasedReward raises each node's Purchased event, so OnNodePurchased may request shop
      // state during this loop. An unknown SlotId throws.
      foreach (var unlockedPrize in state.UnlockedSlotsList)
      {
        _nodes[unlockedPrize.SlotId].SetPurchasedReward(unlockedPrize.Reward);
      }

      // ToDictionary throws on duplicate slot ids. Nodes without a preview get null, which clears
      // their equipment template.
      var previewsIndexed = state.SlotPreviewsList.ToDictionary(s => s.SlotId, s => s);

      foreach (var node in _nodes.Values)
      {
        node.SetPreview(previewsIndexed.ContainsKey(node.Id) ? previewsIndexed[node.Id].RewardPreview : null);
      }
    }

    public void OnThroneRoomUpgraded()
    {
      // Reloads settings rather than using _settings, so reward contents follow the new throne
      // grade, while the getters below keep the settings read at construction.
      var settings = DataHelper.CommanderPath.GetCommanderPathSettings(CommanderPathId);
      UpdateRewardSettings(settings.NodeContentsByThroneLevelList.FirstOrDefault(r =>
        r.ThroneLevel == Game.Instance.Location.Rooms.GetThroneRoomGrade()));

      IsUpdating = true;
      if (UpdateStateRequested != null)
        UpdateStateRequested.Invoke();
      RefreshFestivalState(FestivalContentType.COMMANDER_PATH);
    }

    private void UpdateRewardSettings(CommanderPathNodeContentsSettings contentSettings)
    {
      // Null or empty contents leave the previous node settings in place.
      if (contentSettings == null || contentSettings.ContentsNullOrEmpty) return;

      foreach (var node in _nodes.Values)
      {
        // A node without an entry gets null settings, which means no price, no reward and no
        // best-reward flag.
        node.UpdateSettings(contentSettings.ContentsList.FirstOrDefault(r => r.NodeId == node.Id));
      }
    }

    public IList<CommanderPathNodeWrapper> GetBestRewardNodes()
    {
      return _nodes.Values.Where(n => n.IsBestReward).ToList();
    }

    public bool IsShopAvailable()
    {
      return _nodes.Values.All(n => n.IsPurchased);
    }

    /// <summary>
    /// Returns false only when the price can't be paid, after opening the currency shop dialog.
    /// Otherwise the price is deducted locally before the server call, and a node without a price
    /// unlocks with no resource check.
    /// </summary>
    public bool UnlockPrize(int id, Action onSuccess)
    {
      var price = _nodes[id].GetPrice();
      if (price != null)
      {
        var resources = new ResourcesCollection(price);

        if (!Game.Instance.Location.OurResources.HasEnoughResources(resources))
        {
          Main.Instance.GuiManager.ShowDialog<CurrencyShopDialog>().Init(CommanderPathId);
          return false;
        }

        Game.Instance.Location.OurResources.DeltaResources(resources.Invert());
        _nodes[id].Unlock(onSuccess);
      }
      else
      {
        _nodes[id].Unlock(onSuccess);
      }

      return true;
    }

    public CommanderPathNodeWrapper GetNode(int nodeId)
    {
      return _nodes[nodeId];
    }

    /// <summary>
    /// A negative toIdx, from an IndexOf miss, yields None; otherwise the result compares row
    /// positions.
    /// </summary>
    private CommanderPathNodeWrapper.NodeConnection.Direction GetDirection(int fromIdx, int toIdx)
    {
      if (toIdx < 0)
      {
        return CommanderPathNodeWrapper.NodeConnection.Direction.None;
      }

      if (fromIdx == toIdx)
      {
        return CommanderPathNodeWrapper.NodeConnection.Direction.Straight;
      }

      return
        (CommanderPathNodeWrapper.NodeConnection.Direction)
        (fromIdx < toIdx
          ? CommanderPathNodeWrapper.NodeConnection.Direction.Right
          : CommanderPathNodeWrapper.NodeConnection.Direction.Left);
    }

    #region SETTINGS HELPER FUNCTIONS

    public string GetBestRewardsLid()
    {
      return _settings.BestRewardsLid;
    }

    public string GetEventTitleLid()
    {
      return _settings.EventTitleLid;
    }

    public string GetFinishTimerLabelLid()
    {
      return _settings.FinishTimerLabelLid;
    }

    public string GetFinishTimerHintLid()
    {
      return _settings.FinishTimerHintLid;
    }

    public string GetInfoTooltipLid()
    {
      return _settings.InfoTooltipLid;
    }

    public Settings.ResourceType GetEventResource()
    {
      return _settings.EventResource;
    }

    public string GetBestRewardsImage()
    {
      return _settings.BestRewardsImage;
    }

    /// <summary>
    /// Parsed once and cached. A missing or unparseable UiStyle falls back to DragonPath.
    /// </summary>
    public StyleType GetUiStyle()
    {
      if (_uiStyleType == null)
      {
        _uiStyleType = DragonPath;
        if (_settings.UiStyle != null)
        {
          try
          {
            _uiStyleType = (StyleType)Enum.Parse(typeof(StyleType), _settings.UiStyle);
          }
          catch (Exception)
          {
            // No action here, we will just use the default type
          }
        }
      }

      return _uiStyleType.Value;
    }

    #endregion

    /// <summary>
    /// Sets the offset used by IsSwitchedOff and UpdateGameTime.
    /// </summary>
    public void SetCurrencyDropSwithOffSeconds(int seconds)
    {
      _currencyDropSwithOffSeconds = seconds;
    }

    /// <summary>
    /// Wraps one path node: its connections, current content settings and purchase state. The node
    /// counts as purchased once the server supplies its reward.
    /// </summary>
    public class CommanderPathNodeWrapper
    {
      /// <summary>
      /// Placeholder used to pad grid rows, with no controller, Id -1 and no connections.
      /// </summary>
      public static readonly CommanderPathNodeWrapper Empty = new CommanderPathNodeWrapper(null, -1,
        new List<CommanderPathNodeWrapper>(), new List<CommanderPathNodeWrapper>());

      public event Action PreviousNodePurchased;
      public event Action Purchased;

      public CommanderPathController CommanderPath { get; private set; }
      public int Id { get; private set; }

      public IList<NodeConnection> Next { get; private set; }
      private CommanderPathNodeContent _settings;
      public IList<CommanderPathNodeWrapper> Prev { get; private set; }

      private EquipmentTemplate _equipmentTemplate;
      private Reward _purchasedReward;
      public bool IsPurchasing { get; private set; }
      public bool IsPurchased
      {
        get { return _purchasedReward != null; }
      }

      public bool IsAvailableForPurchase
      {
        // Nodes with no predecessors stay available until purchased.
        get { return !IsPurchased && Prev.All(n => n.IsPurchased); }
      }

      public bool IsBestReward
      {
        get { return _settings != null && _settings.BestReward; }
      }

      public bool IsEquipmentTemplate
      {
        get { return _equipmentTemplate != null; }
      }

      public bool IsRandomReward
      {
        // Turns false once purchased, so GetLocalizedName switches to the actual reward's name.
        get { return !IsPurchased && _settings != null && _settings.HasRandomRewardsInfo; }
      }

      public bool IsUniqueItem
      {
        get { return _settings != null && _settings.UniqueView != null; }
      }

      public CommanderPathNodeWrapper(CommanderPathController commanderPath, int id)
      {
        CommanderPath = commanderPath;
        Id = id;
      }

      private CommanderPathNodeWrapper(CommanderPathController commanderPath, int id,
        IList<CommanderPathNodeWrapper> next, IList<CommanderPathNodeWrapper> prev) : this(commanderPath, id)
      {
        SetConnections(next, prev);
      }

      public void UpdateSettings(CommanderPathNodeContent settings)
      {
        _settings = settings;
      }

      /// <summary>
      /// Called from UpdateState. It clears the in-flight flag and the equipment template before
      /// raising Purchased.
      /// </summary>
      public void SetPurchasedReward(Reward reward)
      {
        IsPurchasing = false;
        _equipmentTemplate = null;
        _purchasedReward = reward;

        if (Purchased != null)
          Purchased.Invoke();
      }

      public void InvokePreviousPurchased()
      {
        if (PreviousNodePurchased != null)
          PreviousNodePurchased.Invoke();
      }

      /// <summary>
      /// Only equipment previews keep a template; any other preview, or none, clears it.
      /// </summary>
      public void SetPreview(RewardPreview preview)
      {
        if (preview == null)
        {
          _equipmentTemplate = null;
        }
        else if (preview.RewardType == Reward.Types.Type.EQUIPMENT_REWARD)
        {
          var equipment = preview.GetExtension(EquipmentRewardPreview.Ext);
          _equipmentTemplate = equipment.EquipmentTemplate;
        }
        else
        {
          _equipmentTemplate = null;
        }
      }

      public EquipmentTemplate GetEquipmentTemplate()
      {
        return _equipmentTemplate;
      }

      public RandomRewardsInfo GetRandomRewards()
      {
        // Dereferences _settings directly, so it throws when no content settings were applied.
        return _settings.RandomRewardsInfo;
      }

      public void SetConnections(IList<CommanderPathNodeWrapper> next, IList<CommanderPathNodeWrapper> prev)
      {
        // Each successor gets a fresh NodeConnection, whose direction stays None until the
        // controller's layout sets it.
        Next = next.Select(n => new NodeConnection(n)).ToList();
        Prev = prev;
      }

      public Reward GetReward()
      {
        if (IsPurchased) return _purchasedReward;
        return _settings != null ? _settings.RewardInfo.Reward : null;
      }

      public Resources GetPrice()
      {
        return _settings == null ? null : _settings.UnlockPrice;
      }

      public string GetLocalizedName()
      {
        // Tries the random-reward name first, then the equipment tier name from the preview, then
        // the reward's own name.
        if (IsRandomReward)
        {
          return Localization.Get(_settings.RandomRewardsInfo.Name);
        }
        else if (IsEquipmentTemplate)
        {
          return Localization.Get(DataHelper.EquipmentData.GetEquipmentTier(GetEquipmentTemplate().TierId).Name);
        }
        else
        {
          return RewardsHelper.GetLocalizedName(GetReward());
        }
      }

      public UniqueItemView GetUniqueItemView()
      {
        return _settings.UniqueView;
      }

      public void Unlock(Action onSuccess)
      {
        // IsPurchasing stays true until SetPurchasedReward clears it.
        IsPurchasing = true;
        CommanderPathCommands.UnlockPrize(CommanderPath.CommanderPathId, Id, onSuccess);
      }

      public class NodeConnection
      {
        public NodeConnection(CommanderPathNodeWrapper node)
        {
          Node = node;
        }

        public CommanderPathNodeWrapper Node { get; private set; }
        public Direction Dir { get; private set; }

        public void SetDirection(Direction dir)
        {
          Dir = dir;
        }

        public enum Direction
        {
          None,
          Straight,
          Left,
          Right
        }
      }
    }

    public class GridLevelVO
    {
      public GridLevelVO(int levelIdx, IList<CommanderPathNodeWrapper> nodes)
      {
        LevelIdx = levelIdx;
        Nodes = nodes;
        // Pads rows shorter than three in place: one Empty at the front, then one at the end if
        // the row is still short. A single node becomes Empty, node, Empty, while a two-node row
        // gets only the front pad.
        if (Nodes.Count < 3)
        {
          Nodes.Insert(0, CommanderPathNodeWrapper.Empty);
        }

        if (Nodes.Count < 3)
        {
          Nodes.Add(CommanderPathNodeWrapper.Empty);
        }
      }

      public int LevelIdx { get; private set; }
      public IList<CommanderPathNodeWrapper> Nodes { get; private set; }

      public override string ToString()
      {
        return string.Format("idx = {0}, nodes = [{1}]", LevelIdx, string.Join(",",
          Nodes.Select(n => n.Id.ToString()).ToArray()));
      }
    }
  }
}
