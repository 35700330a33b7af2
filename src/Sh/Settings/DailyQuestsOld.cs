/*
 * Holds daily-quest settings as immutable protocol-buffer messages: a top-level message with an
 * optional ads quest, a list of points chests and an optional minimum throne grade, plus two
 * nested message types. Each type is built either from explicit values or by reading tags from a
 * coded input stream, and it writes back the same field numbers it reads. Size, equality and
 * printing all walk the same fields in the same order. A separate static class at the end supplies
 * a descriptor field and an extension-registration hook that registers nothing.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DailyQuests : pb::GeneratedMessageLite<DailyQuests> {
    /// <summary>
    /// Built once in the static constructor and returned by both default-instance properties.
    /// </summary>
    private static readonly DailyQuests defaultInstance;
    private readonly global::Sh.Settings.DailyQuests.Types.AdsQuest adsQuest_;
    /// <summary>
    /// Never replaced after construction; the value-taking constructor wraps the caller's list
    /// rather than copying it, so later edits to that list show through here.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.DailyQuests.Types.QuestPointsChest> questPointsChests_;
    /// <summary>
    /// Records whether field 8 was supplied; minDailyQuestThroneGrade_ holds 5 whether or not it
    /// was.
    /// </summary>
    private readonly bool hasMinDailyQuestThroneGrade;
    /// <summary>
    /// Field initializers run before every constructor body, so 5 is what the parsing constructor
    /// leaves when field 8 is absent.
    /// </summary>
    private readonly int minDailyQuestThroneGrade_ = 5;

    /// <summary>
    /// Gives a private parameterless construction path an empty list instead of null.
    /// </summary>
    private DailyQuests() { questPointsChests_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DailyQuests.Types.QuestPointsChest>(); }

    public DailyQuests(global::Sh.Settings.DailyQuests.Types.AdsQuest _adsQuest, scg::IList<global::Sh.Settings.DailyQuests.Types.QuestPointsChest> _questPointsChests, int? _minDailyQuestThroneGrade) {
      adsQuest_ = _adsQuest;
      // A null list becomes the shared cached empty collection, so Count can be read without a
      // null check.
      questPointsChests_ = _questPointsChests == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DailyQuests.Types.QuestPointsChest>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.DailyQuests.Types.QuestPointsChest>(_questPointsChests);
      // Passing null leaves the grade at 5 with the presence flag false; passing 5 also stores 5
      // but sets the flag true.
      if (_minDailyQuestThroneGrade != null) {
        minDailyQuestThroneGrade_ = _minDailyQuestThroneGrade.Value;
        hasMinDailyQuestThroneGrade = true;
      }
    }

    /// <summary>
    /// Reads tags until the stream reports no more; each tag is the field number shifted left three
    /// bits, combined with the wire type.
    /// </summary>
    public DailyQuests(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag is not a valid field key, so parsing fails here instead of looping.
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            // When this message is read as a group, its end-group tag ends the message early.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unrecognised fields are handed to the base class so the stream stays aligned past
            // them.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 42 is field 5, length-delimited; if the field appears twice, the later read overwrites
          // the earlier one.
          case 42: {
            adsQuest_ = input.ReadMessage<global::Sh.Settings.DailyQuests.Types.AdsQuest>(global::Sh.Settings.DailyQuests.Types.AdsQuest.DefaultInstance, extensionRegistry);
            break;
          }
          // 58 is field 7, length-delimited, and holds the repeated chest messages.
          case 58: {
            questPointsChests_ = input.ReadMessageArray<global::Sh.Settings.DailyQuests.Types.QuestPointsChest>(tag, global::Sh.Settings.DailyQuests.Types.QuestPointsChest.DefaultInstance, extensionRegistry);
            break;
          }
          // 64 is field 8, varint; the read's boolean result becomes the presence flag.
          case 64: {
            hasMinDailyQuestThroneGrade = input.ReadInt32(out minDailyQuestThroneGrade_);
            break;
          }
        }
      }
      
      // With no field 7 in the input, the list would otherwise stay null.
      if (questPointsChests_ == null) {
        questPointsChests_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DailyQuests.Types.QuestPointsChest>();
      }
      
      input.CheckLastTagZero();
    }

    static DailyQuests() {
      // The default instance is built with grade 5 supplied explicitly, so its
      // HasMinDailyQuestThroneGrade is true, unlike a parsed message that lacks field 8.
      defaultInstance = new DailyQuests(null, null, 5);
      // The comparison result is discarded; reading the static field only forces that class's type
      // initialization first.
      object.ReferenceEquals(global::Sh.Settings.Proto.Quest.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DailyQuests(input, extensionRegistry);
    }

    public static DailyQuests DefaultInstance {
      get { return defaultInstance; }
    }

    public override DailyQuests DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.DailyQuests.Types.AdsQuest AdsQuest {
      get { return adsQuest_; }
    }
    
    /// <summary>
    /// True when the list has no entries.
    /// </summary>
    public bool QuestPointsChestsNullOrEmpty {
      get { return questPointsChests_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.DailyQuests.Types.QuestPointsChest> QuestPointsChestsList {

      get { return questPointsChests_; }
    }

    public bool HasMinDailyQuestThroneGrade {
      get { return hasMinDailyQuestThroneGrade; }
    }

    public int MinDailyQuestThroneGrade {
      get { return minDailyQuestThroneGrade_; }
    }

    /// <summary>
    /// Writes fields in ascending number, 5, 7, 8, and omits each one that is absent, empty or not
    /// flagged present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (adsQuest_ != null) {
        output.WriteMessage(5, adsQuest_);
      }
      if (questPointsChests_ != null && questPointsChests_.Count > 0) {
        output.WriteMessageArray(7, questPointsChests_);
      }
      if (hasMinDailyQuestThroneGrade) {
        output.WriteInt32(8, MinDailyQuestThroneGrade);
      }
    }
    
    public override int SerializedSize { 
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Sums the encoded size of each present field, tag included; for example a grade of 5 at field
    /// 8 adds 2 bytes, one for tag 64 and one for the varint 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (adsQuest_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, adsQuest_);
      }
      if (questPointsChests_ != null) {
        // Each chest is counted separately at field 7, matching how WriteMessageArray emits one
        // entry per element.
        foreach (global::Sh.Settings.DailyQuests.Types.QuestPointsChest element in questPointsChests_) {
          size += pb::CodedOutputStream.ComputeMessageSize(7, element);
        }
      }
      if (hasMinDailyQuestThroneGrade) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, MinDailyQuestThroneGrade);
      }
      return size;
    }
    
    /// <summary>
    /// Every instance returns 0, which stays consistent with Equals, so hash-based collections
    /// depend on Equals to tell instances apart.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      DailyQuests other = obj as DailyQuests;
      if (other == null) return false;
      // Two null ads quests count as equal; otherwise the nested message's own Equals decides.
      if (adsQuest_ == null && other.adsQuest_ != null) { return false; }
      else if (adsQuest_ != null && !adsQuest_.Equals(other.adsQuest_)) { return false; }
      // The same list reference skips the walk; otherwise lengths must match and chests must be
      // equal position by position.
      if (questPointsChests_ != other.questPointsChests_) {
        if (questPointsChests_.Count != other.questPointsChests_.Count) return false;
        for (int ix=0; ix < questPointsChests_.Count; ix++) {
          if (!questPointsChests_[ix].Equals(other.questPointsChests_[ix])) return false;
        }
      }
      // The grades are compared only when both sides flag them present, so two unflagged messages
      // are equal whatever their stored values.
      if (hasMinDailyQuestThroneGrade != other.hasMinDailyQuestThroneGrade || (hasMinDailyQuestThroneGrade && !minDailyQuestThroneGrade_.Equals(other.minDailyQuestThroneGrade_))) { return false; }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("adsQuest", true, adsQuest_, writer);
      PrintField("questPointsChests", questPointsChests_, writer);
      // The presence flag is passed here where the other fields pass true.
      PrintField("minDailyQuestThroneGrade", hasMinDailyQuestThroneGrade, minDailyQuestThroneGrade_, writer);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class AdsQuest : pb::GeneratedMessageLite<AdsQuest> {
      private static readonly AdsQuest defaultInstance;
      private readonly int id_;
      private readonly string placementId_;
      
      private AdsQuest() { }

      /// <summary>
      /// No validation is done; a null placement id is stored as given, as the default instance
      /// does.
      /// </summary>
      public AdsQuest(int _id, string _placementId) {
        id_ = _id;
        placementId_ = _placementId;
      }

      /// <summary>
      /// Chains to the private constructor, then fills fields from the stream; fields that never
      /// appear keep 0 or null.
      /// </summary>
      public AdsQuest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) : this() {
        uint tag;
        while (input.ReadTag(out tag)) {
          switch (tag) {
            case 0:
              throw pb::InvalidProtocolBufferException.InvalidTag();
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // 8 is field 1, varint.
            case 8: {
              input.ReadInt32(out id_);
              break;
            }
            // 58 is field 7, length-delimited string; field numbers 2 to 6 are not read here and
            // fall to the unknown-field path.
            case 58: {
              input.ReadString(out placementId_);
              break;
            }
          }
        }
        input.CheckLastTagZero();
      }

      static AdsQuest() {
        defaultInstance = new AdsQuest(0, null);
        object.ReferenceEquals(global::Sh.Settings.Proto.Quest.Descriptor, null);
      }

      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new AdsQuest(input, extensionRegistry);
      }

      public static AdsQuest DefaultInstance {
        get { return defaultInstance; }
      }

      public override AdsQuest DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      public int Id {
        get { return id_; }
      }

      public string PlacementId {
        get { return placementId_; }
      }

      /// <summary>
      /// Unlike the outer message, both fields are written every time, even when zero or null.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteInt32(1, Id);
        output.WriteString(7, PlacementId);
      }
      
      public override int SerializedSize { 
        get { return CalcSerializedSize(); }
      }

      private int CalcSerializedSize() {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
        size += pb::CodedOutputStream.ComputeStringSize(7, PlacementId);
        return size;
      }
      
      public override int GetHashCode() {
        return 0;
      }
      
      public override bool Equals(object obj) {
        AdsQuest other = obj as AdsQuest;
        if (other == null) return false;
        if (id_ != other.id_) return false;
        // The string operator compares by value, and two nulls compare equal.
        if (placementId_ != other.placementId_) return false;
        return true;
      }
      
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("id", true, id_, writer);
        PrintField("placementId", true, placementId_, writer);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class QuestPointsChest : pb::GeneratedMessageLite<QuestPointsChest> {
      private static readonly QuestPointsChest defaultInstance;
      private readonly int id_;
      private readonly int progress_;
      private readonly int chestId_;
      
      private QuestPointsChest() { }

      public QuestPointsChest(int _id, int _progress, int _chestId) {
        id_ = _id;
        progress_ = _progress;
        chestId_ = _chestId;
      }

      /// <summary>
      /// Tags 8, 16 and 24 are fields 1, 2 and 3, all varints; any other valid tag is skipped as
      /// unknown.
      /// </summary>
      public QuestPointsChest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) : this() {
        uint tag;
        while (input.ReadTag(out tag)) {
          switch (tag) {
            case 0:
              throw pb::InvalidProtocolBufferException.InvalidTag();
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 8: {
              input.ReadInt32(out id_);
              break;
            }
            case 16: {
              input.ReadInt32(out progress_);
              break;
            }
            case 24: {
              input.ReadInt32(out chestId_);
              break;
            }
          }
        }
        input.CheckLastTagZero();
      }

      static QuestPointsChest() {
        defaultInstance = new QuestPointsChest(0, 0, 0);
        object.ReferenceEquals(global::Sh.Settings.Proto.Quest.Descriptor, null);
      }

      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new QuestPointsChest(input, extensionRegistry);
      }

      public static QuestPointsChest DefaultInstance {
        get { return defaultInstance; }
      }

      public override QuestPointsChest DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      public int Id {
        get { return id_; }
      }

      public int Progress {
        get { return progress_; }
      }

      public int ChestId {
        get { return chestId_; }
      }

      /// <summary>
      /// All three integers are written unconditionally, so a chest whose fields are all 0 still
      /// produces three tagged entries.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        output.WriteInt32(1, Id);
        output.WriteInt32(2, Progress);
        output.WriteInt32(3, ChestId);
      }
      
      public override int SerializedSize { 
        get { return CalcSerializedSize(); }
      }

      private int CalcSerializedSize() {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
        size += pb::CodedOutputStream.ComputeInt32Size(2, Progress);
        size += pb::CodedOutputStream.ComputeInt32Size(3, ChestId);
        return size;
      }
      
      public override int GetHashCode() {
        return 0;
      }
      
      /// <summary>
      /// Equal only when id, progress and chest id all match.
      /// </summary>
      public override bool Equals(object obj) {
        QuestPointsChest other = obj as QuestPointsChest;
        if (other == null) return false;
        if (id_ != other.id_) return false;
        if (progress_ != other.progress_) return false;
        if (chestId_ != other.chestId_) return false;
        return true;
      }
      
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("id", true, id_, writer);
        PrintField("progress", true, progress_, writer);
        PrintField("chestId", true, chestId_, writer);
      }
    }
    
    }
  }
}

namespace Sh.Settings.Proto {

  /// <summary>
  /// Descriptor is always null, and RegisterAllExtensions adds nothing to the registry it is given.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class RandomEvents {

    internal static readonly object Descriptor;

    static RandomEvents() {
      Descriptor = null;
    }

    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}
