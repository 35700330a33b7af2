/*
 * Defines four immutable message types, each a kind of content that can be attached to a
 * CoopPointContent message as an extension under numbers 101 to 104: a shop id, a resurrection
 * health percent range, a list of integer battle modifiers, and a list of weighted content points.
 * Each type is built either from values through its public constructor or by parsing a coded input
 * stream tag by tag. Each type writes itself back through WriteTo and reports SerializedSize
 * through the same private CalcSerializedSize. Fields are readonly and list fields are exposed as
 * read-only collections, so the public API offers no way to change an instance after construction.
 * Every static constructor reads the Proto.CoopPointContent descriptor field, so that class is
 * initialized before any of these types is used.
 */
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Carries a single shop id as field 1, which WriteTo emits on every serialization, even when it
  /// is 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopShopPointContent : pb::GeneratedMessageLite<CoopShopPointContent> {
    /// <summary>
    /// Shared instance with shop id 0, returned by both DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly CoopShopPointContent defaultInstance = new CoopShopPointContent(0);
    /// <summary>
    /// Number under which this message is attached to CoopPointContent; the matching Ext handle is
    /// not assigned anywhere in this class.
    /// </summary>
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<CoopPointContent, CoopShopPointContent> Ext;
    private readonly int shopId_;
    /// <summary>
    /// Leaves shopId_ at its default of 0.
    /// </summary>
    private CoopShopPointContent() { }
    public CoopShopPointContent(int _shopId) {
      shopId_ = _shopId;
    }
    /// <summary>
    /// Reads tags until ReadTag reports the end of input. Tag 0 is never a valid tag and throws. A
    /// tag that closes a group ends this message early, because the message was being read as a
    /// group inside an enclosing one. Any other unrecognized tag is skipped through
    /// ParseUnknownField.
    /// </summary>
    public CoopShopPointContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 with varint wire type, (1 << 3) | 0; if the field occurs twice, the
          // later value overwrites the earlier one.
          case 8: {
            input.ReadInt32(out shopId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// The comparison result is ignored; only the read of the static Descriptor field matters,
    /// because it makes Proto.CoopPointContent run its static initialization first.
    /// </summary>
    static CoopShopPointContent() {
      object.ReferenceEquals(global::Sh.Settings.Proto.CoopPointContent.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopShopPointContent(input, extensionRegistry);
    }
    public static CoopShopPointContent DefaultInstance {
      get { return defaultInstance; }
    }
    public override CoopShopPointContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public int ShopId {
      get { return shopId_; }
    }
    /// <summary>
    /// Field 1 is written unconditionally, so shop id 0 still costs two bytes: tag 8 followed by a
    /// zero varint.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, ShopId);
    }
    public override int SerializedSize {
      get { 
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// One tag byte plus the varint of ShopId. For example, 5 gives 2 bytes and 300 gives 3. Any
    /// negative id gives 11, because negative int32 values are sign-extended to a ten-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, ShopId);
      return size;
    }
    /// <summary>
    /// Returns 0 for every instance, which stays consistent with Equals because equal objects
    /// always share this hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Equality rests on shopId_ alone; anything skipped during parsing plays no part.
    /// </summary>
    public override bool Equals(object obj) {
      CoopShopPointContent other = obj as CoopShopPointContent;
      if (other == null) {
        return false;
      }
      if (shopId_ != other.shopId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      pb::GeneratedMessageLite<CoopShopPointContent>.PrintField("shopId", true, shopId_, writer);
    }
  }

  /// <summary>
  /// Wraps one optional IntRange message in field 1; a null range means the field is absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopExchangeSoulsPointContent : pb::GeneratedMessageLite<CoopExchangeSoulsPointContent> {
    /// <summary>
    /// The default instance holds a null range, so it serializes to zero bytes.
    /// </summary>
    private static readonly CoopExchangeSoulsPointContent defaultInstance = new CoopExchangeSoulsPointContent(null);
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<CoopPointContent, CoopExchangeSoulsPointContent> Ext;
    private readonly global::Sh.Settings.IntRange resurrectionHealthPercentRandom_;
    /// <summary>
    /// Leaves the range null, the same state as the default instance.
    /// </summary>
    private CoopExchangeSoulsPointContent() { }
    public CoopExchangeSoulsPointContent(global::Sh.Settings.IntRange _resurrectionHealthPercentRandom) {
      resurrectionHealthPercentRandom_ = _resurrectionHealthPercentRandom;
    }
    public CoopExchangeSoulsPointContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 with length-delimited wire type, (1 << 3) | 2. ReadMessage parses
          // the nested IntRange from IntRange.DefaultInstance and passes the same extension
          // registry down.
          case 10: {
            resurrectionHealthPercentRandom_ = input.ReadMessage<global::Sh.Settings.IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static CoopExchangeSoulsPointContent() {
      object.ReferenceEquals(global::Sh.Settings.Proto.CoopPointContent.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopExchangeSoulsPointContent(input, extensionRegistry);
    }
    public static CoopExchangeSoulsPointContent DefaultInstance {
      get { return defaultInstance; }
    }
    public override CoopExchangeSoulsPointContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public global::Sh.Settings.IntRange ResurrectionHealthPercentRandom {
      get { return resurrectionHealthPercentRandom_; }
    }
    /// <summary>
    /// Field 1 is skipped entirely while the range is null, matching the null check in
    /// CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (resurrectionHealthPercentRandom_ != null) {
        output.WriteMessage(1, ResurrectionHealthPercentRandom);
      }
    }
    public override int SerializedSize {
      get { 
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// When present, the range costs its tag byte, a length prefix and the nested message body, all
    /// counted by ComputeMessageSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (resurrectionHealthPercentRandom_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, ResurrectionHealthPercentRandom);
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// object.Equals treats two null ranges as equal and otherwise defers to the range's own
    /// Equals.
    /// </summary>
    public override bool Equals(object obj) {
      CoopExchangeSoulsPointContent other = obj as CoopExchangeSoulsPointContent;
      if (other == null) {
        return false;
      }
      if (!object.Equals(resurrectionHealthPercentRandom_, other.resurrectionHealthPercentRandom_)) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      pb::GeneratedMessageLite<CoopExchangeSoulsPointContent>.PrintField("resurrectionHealthPercentRandom", true, resurrectionHealthPercentRandom_, writer);
    }
  }

  /// <summary>
  /// Holds a repeated list of int32 battle modifiers in field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopSelfCopyBattlePointContent : pb::GeneratedMessageLite<CoopSelfCopyBattlePointContent> {
    private static readonly CoopSelfCopyBattlePointContent defaultInstance = new CoopSelfCopyBattlePointContent(null);
    public const int ExtFieldNumber = 103;
    public static pb::GeneratedExtensionLite<CoopPointContent, CoopSelfCopyBattlePointContent> Ext;
    /// <summary>
    /// Never null: both constructors substitute the shared empty collection from
    /// ReadOnlyCollectionsCache. This lets BattleModifiersNullOrEmpty and CalcSerializedSize read
    /// Count with no null check.
    /// </summary>
    private readonly sco::ReadOnlyCollection<int> battleModifiers_;
    /// <summary>
    /// A non-null list is wrapped in a ReadOnlyCollection rather than copied, so later edits to the
    /// caller's list show through BattleModifiersList.
    /// </summary>
    public CoopSelfCopyBattlePointContent(scg::IList<int> _battleModifiers) {
      battleModifiers_ = _battleModifiers == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_battleModifiers);
    }
    public CoopSelfCopyBattlePointContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 as a varint and tag 10 is field 1 as length-delimited data; both go
          // to ReadInt32Array together with the tag that was read.
          case 8:
          case 10: {
            battleModifiers_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      // Reached when field 1 never appeared, so the list is set to the cached empty collection to
      // keep it non-null.
      if (battleModifiers_ == null) {
        battleModifiers_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    static CoopSelfCopyBattlePointContent() {
      object.ReferenceEquals(global::Sh.Settings.Proto.CoopPointContent.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopSelfCopyBattlePointContent(input, extensionRegistry);
    }
    public static CoopSelfCopyBattlePointContent DefaultInstance {
      get { return defaultInstance; }
    }
    public override CoopSelfCopyBattlePointContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public bool BattleModifiersNullOrEmpty {
      get { return battleModifiers_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> BattleModifiersList {
      get { return battleModifiers_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (battleModifiers_ != null && battleModifiers_.Count > 0) {
        output.WriteInt32Array(1, battleModifiers_);
      }
    }
    public override int SerializedSize {
      get { 
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Counts each element as its own varint plus one tag byte. For example, modifiers [1, 300, -1]
    /// take 1 + 2 + 10 = 13 data bytes plus 3 tag bytes, 16 in all. An empty list gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in BattleModifiersList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * battleModifiers_.Count;
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Elements are compared in order, so the same values in a different order are unequal. When
    /// both sides share one collection, such as the cached empty one, the reference check skips the
    /// loop.
    /// </summary>
    public override bool Equals(object obj) {
      CoopSelfCopyBattlePointContent other = obj as CoopSelfCopyBattlePointContent;
      if (other == null) {
        return false;
      }
      if(battleModifiers_ != other.battleModifiers_) {
        if(battleModifiers_.Count != other.battleModifiers_.Count) return false;
        for (int i = 0; i < battleModifiers_.Count; i++) {
          if (battleModifiers_[i] != other.battleModifiers_[i]) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      pb::GeneratedMessageLite<CoopSelfCopyBattlePointContent>.PrintField("battleModifiers", battleModifiers_, writer);
    }
  }

  /// <summary>
  /// Holds a repeated list of WeightedCoopContentPoint messages in field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopRandomEventPointContent : pb::GeneratedMessageLite<CoopRandomEventPointContent> {
    private static readonly CoopRandomEventPointContent defaultInstance = new CoopRandomEventPointContent(null);
    public const int ExtFieldNumber = 104;
    public static pb::GeneratedExtensionLite<CoopPointContent, CoopRandomEventPointContent> Ext;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.WeightedCoopContentPoint> points_;
    /// <summary>
    /// Null becomes the shared empty collection; otherwise the caller's list is wrapped rather than
    /// copied.
    /// </summary>
    public CoopRandomEventPointContent(scg::IList<global::Sh.Settings.WeightedCoopContentPoint> _points) {
      points_ = _points == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.WeightedCoopContentPoint>() : new sco::ReadOnlyCollection<global::Sh.Settings.WeightedCoopContentPoint>(_points);
    }
    public CoopRandomEventPointContent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1, length-delimited; ReadMessageArray parses the elements from
          // WeightedCoopContentPoint.DefaultInstance.
          case 10: {
            points_ = input.ReadMessageArray<global::Sh.Settings.WeightedCoopContentPoint>(tag, global::Sh.Settings.WeightedCoopContentPoint.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      if (points_ == null) {
        points_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.WeightedCoopContentPoint>();
      }
      input.CheckLastTagZero();
    }
    static CoopRandomEventPointContent() {
      object.ReferenceEquals(global::Sh.Settings.Proto.CoopPointContent.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopRandomEventPointContent(input, extensionRegistry);
    }
    public static CoopRandomEventPointContent DefaultInstance {
      get { return defaultInstance; }
    }
    public override CoopRandomEventPointContent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public bool PointsNullOrEmpty {
      get { return points_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.WeightedCoopContentPoint> PointsList {
      get { return points_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (points_ != null && points_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.WeightedCoopContentPoint>(1, points_);
      }
    }
    public override int SerializedSize {
      get { 
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Each element adds its own tag, length prefix and body. For example, two elements of 5 bytes
    /// each give 2 × (1 + 1 + 5) = 14 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (points_ != null) {
        foreach (global::Sh.Settings.WeightedCoopContentPoint element in PointsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// The lists must have the same length and be equal element by element, using each point's
    /// Equals in list order.
    /// </summary>
    public override bool Equals(object obj) {
      CoopRandomEventPointContent other = obj as CoopRandomEventPointContent;
      if (other == null) {
        return false;
      }
      if(points_ != other.points_) {
        if(points_.Count != other.points_.Count) return false;
        for (int i = 0; i < points_.Count; i++) {
          if (!points_[i].Equals(other.points_[i])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      pb::GeneratedMessageLite<CoopRandomEventPointContent>.PrintField("points", points_, writer);
    }
  }

  #endregion
}
#endregion Designer generated code
