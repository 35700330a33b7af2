/*
 * Defines two immutable protocol-buffer lite messages, Quest and Chapter, plus Chapter's nested
 * QuestList. Each is built either from field values or by parsing tagged fields from an
 * ICodedInputStream. Parsing loops over wire tags, stores each known field and hands any other tag
 * to ParseUnknownField, then gives any repeated field whose tag never appeared a shared empty
 * read-only collection. WriteTo emits fields in field-number order, skipping empty repeated fields
 * and optional scalars whose presence flag is false, and SerializedSize recomputes the byte count
 * on each call. Equality is checked field by field, and every instance hashes to zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Quest : pb::GeneratedMessageLite<Quest> {
    /// <summary>
    /// Shared default with id 0, no task, empty lists, no sort order or glow flag and a null icon;
    /// it comes from the value constructor, so its repeated fields are the cached empty
    /// collections.
    /// </summary>
    private static readonly Quest defaultInstance = new Quest(0, (global::Sh.Settings.CounterInfo)null, (scg::IList<global::Sh.Settings.Reward>) null, (scg::IList<global::Sh.Settings.TutorialActionsContainer>) null, (scg::IList<global::Sh.Settings.TutorialActionsContainer>) null, (scg::IList<global::Sh.Settings.TutorialActionsContainer>) null, 0, (string)null, false);
    /// <summary>
    /// Leaves every repeated field as a cached empty read-only collection so the Count-based
    /// properties have a non-null list; scalar fields keep their CLR defaults.
    /// </summary>
    private Quest() { rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>(); navigationSteps_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>(); startSteps_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>(); stopSteps_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>(); }

    /// <summary>
    /// A null list becomes the shared empty collection, while a non-null list is wrapped, not
    /// copied, by ReadOnlyCollection, so later changes to the caller's list show through this
    /// message. Passing null for sortOrder or showGlowEffect leaves its presence flag false, which
    /// keeps that field out of WriteTo, the size and Equals.
    /// </summary>
    public Quest (int _id, global::Sh.Settings.CounterInfo _task, scg::IList<global::Sh.Settings.Reward> _rewards, scg::IList<global::Sh.Settings.TutorialActionsContainer> _navigationSteps, scg::IList<global::Sh.Settings.TutorialActionsContainer> _startSteps, scg::IList<global::Sh.Settings.TutorialActionsContainer> _stopSteps, int? _sortOrder, string _icon, bool? _showGlowEffect) { 
      id_ = _id;
      task_ = _task;
      rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
      navigationSteps_ = _navigationSteps == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>() : new pbc::ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer>(_navigationSteps);
      startSteps_ = _startSteps == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>() : new pbc::ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer>(_startSteps);
      stopSteps_ = _stopSteps == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>() : new pbc::ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer>(_stopSteps);
      if (_sortOrder != null) {
             sortOrder_ = _sortOrder.Value;
        hasSortOrder = true;
      }
      // Icon has no presence flag; whatever is passed, null included, is stored and later handed
      // to WriteString as field 8.
      icon_ = _icon;
      if (_showGlowEffect != null) {
             showGlowEffect_ = _showGlowEffect.Value;
        hasShowGlowEffect = true;
      }
    }
    
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type. For example, 8 is
    /// field 1 as a varint, and 26 is 3 &lt;&lt; 3 | 2, field 3 length-delimited. The switch
    /// accepts fields in any order.
    /// </summary>
    public Quest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never a valid field tag, so it aborts the parse with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // An end-group tag ends this message's parse at once. Every other tag without a case,
          // including field numbers this type does not define, goes to ParseUnknownField.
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
          case 18: {
            // Field 2 parses a CounterInfo using its default instance as the prototype; a later
            // occurrence replaces the earlier one rather than merging with it.
            task_ = input.ReadMessage((global::Sh.Settings.CounterInfo) (global::Sh.Settings.CounterInfo.DefaultInstance), extensionRegistry);
            break;
          }
          case 26: {
            // Each list read assigns a whole new collection, so a later occurrence of the same tag
            // replaces what an earlier read stored instead of appending to it.
            rewards_ = input.ReadMessageArray(tag, (global::Sh.Settings.Reward) (global::Sh.Settings.Reward.DefaultInstance), extensionRegistry);
            break;
          }
          case 34: {
            navigationSteps_ = input.ReadMessageArray(tag, (global::Sh.Settings.TutorialActionsContainer) (global::Sh.Settings.TutorialActionsContainer.DefaultInstance), extensionRegistry);
            break;
          }
          case 42: {
            startSteps_ = input.ReadMessageArray(tag, (global::Sh.Settings.TutorialActionsContainer) (global::Sh.Settings.TutorialActionsContainer.DefaultInstance), extensionRegistry);
            break;
          }
          case 50: {
            stopSteps_ = input.ReadMessageArray(tag, (global::Sh.Settings.TutorialActionsContainer) (global::Sh.Settings.TutorialActionsContainer.DefaultInstance), extensionRegistry);
            break;
          }
          case 56: {
            // The presence flag takes ReadInt32's boolean result rather than testing the value, so
            // an explicit 0 read from the stream is told apart from an absent field.
            hasSortOrder = input.ReadInt32(out sortOrder_);
            break;
          }
          case 66: {
            // Icon has no presence flag, so when field 8 never arrives, icon_ stays null.
            input.ReadString(out icon_);
            break;
          }
          case 72: {
            hasShowGlowEffect = input.ReadBool(out showGlowEffect_);
            break;
          }
        }
      }
      
      
      // A repeated field whose tag never appeared is still null here; giving it the shared empty
      // collection lets the NullOrEmpty properties and Equals read Count without a null check.
      if (rewards_ == null) {
        rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      if (navigationSteps_ == null) {
        navigationSteps_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>();
      }
      if (startSteps_ == null) {
        startSteps_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>();
      }
      if (stopSteps_ == null) {
        stopSteps_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>();
      }
      input.CheckLastTagZero();
    }
    
    static Quest() {
      // Reading the Proto.Quest descriptor makes that class's static initialization run before any
      // Quest is used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Quest.Descriptor, null);
    }
    
    /// <summary>
    /// Factory the base type calls to parse a new message, using the stream-parsing constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Quest(input, extensionRegistry);
    }
    
    public static Quest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Quest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    private int id_;
    public int Id {
      get { return id_; }
    }
    
    private global::Sh.Settings.CounterInfo task_;
    public global::Sh.Settings.CounterInfo Task {
      get { return task_; }
    }
    
    private pbc::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    /// <summary>
    /// Reads Count directly, relying on the constructor having left rewards_ as a collection rather
    /// than null.
    /// </summary>
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    
    private pbc::ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer> navigationSteps_;
    public bool NavigationStepsNullOrEmpty {
      get { return navigationSteps_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer> NavigationStepsList {
      get { return navigationSteps_; }
    }
    
    private pbc::ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer> startSteps_;
    public bool StartStepsNullOrEmpty {
      get { return startSteps_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer> StartStepsList {
      get { return startSteps_; }
    }
    
    private pbc::ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer> stopSteps_;
    public bool StopStepsNullOrEmpty {
      get { return stopSteps_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer> StopStepsList {
      get { return stopSteps_; }
    }
    
    /// <summary>
    /// Presence flag for sortOrder_; when false, the stored value is ignored by WriteTo, the size
    /// computation and Equals.
    /// </summary>
    private bool hasSortOrder;
    private int sortOrder_;
    public bool HasSortOrder {
      get { return hasSortOrder; }
    }
    public int SortOrder {
      get { return sortOrder_; }
    }
    
    private string icon_;
    public string Icon {
      get { return icon_; }
    }
    
    /// <summary>
    /// Presence flag for showGlowEffect_, used the same way as hasSortOrder.
    /// </summary>
    private bool hasShowGlowEffect;
    private bool showGlowEffect_;
    public bool HasShowGlowEffect {
      get { return hasShowGlowEffect; }
    }
    public bool ShowGlowEffect {
      get { return showGlowEffect_; }
    }
    
    /// <summary>
    /// Writes fields in ascending field-number order. Id is always written, even when 0, the task
    /// is skipped when null, and each repeated field is skipped when empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (task_ != null) {
        output.WriteMessage(2, task_);
      }
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(3, rewards_);
      }
      if (navigationSteps_ != null && navigationSteps_.Count > 0) {
        output.WriteMessageArray(4, navigationSteps_);
      }
      if (startSteps_ != null && startSteps_.Count > 0) {
        output.WriteMessageArray(5, startSteps_);
      }
      if (stopSteps_ != null && stopSteps_.Count > 0) {
        output.WriteMessageArray(6, stopSteps_);
      }
      if (hasSortOrder) {
        output.WriteInt32(7, sortOrder_);
      }
      // Field 8 is written with no presence check, unlike the optional scalars around it.
      output.WriteString(8, icon_);
      if (hasShowGlowEffect) {
        output.WriteBool(9, showGlowEffect_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums the same fields WriteTo writes, with one ComputeMessageSize per list element so each
    /// element's tag and length prefix are counted. An empty list adds nothing, which matches
    /// WriteTo skipping it.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (task_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, task_);
      }
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward element in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (navigationSteps_ != null) {
        foreach (global::Sh.Settings.TutorialActionsContainer element in navigationSteps_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (startSteps_ != null) {
        foreach (global::Sh.Settings.TutorialActionsContainer element in startSteps_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      if (stopSteps_ != null) {
        foreach (global::Sh.Settings.TutorialActionsContainer element in stopSteps_) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      if (hasSortOrder) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, sortOrder_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(8, icon_);
      if (hasShowGlowEffect) {
        size += pb::CodedOutputStream.ComputeBoolSize(9, showGlowEffect_);
      }
      return size;
    }
    /// <summary>
    /// Returns 0 for every instance, so equal messages always share a hash code and hash lookups
    /// fall back on Equals for all of them.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares field by field and returns false at the first difference.
    /// </summary>
    public override bool Equals(object obj) {
      Quest other = obj as Quest;
      if (other == null) {
        return false;
      }
      if (id_ != other.id_) return false;
      // A null task matches only a null task; a non-null task defers to CounterInfo.Equals.
      if ((task_ == null && other.task_ != null) || (task_ != null && !task_.Equals(other.task_))) return false;
      // When both sides hold the same list instance, as with the shared empty collection, the scan
      // is skipped. Otherwise the counts must match and elements are compared in order, so the
      // same contents in a different order are unequal.
      if (rewards_ != other.rewards_) {
        if(rewards_.Count != other.rewards_.Count) return false;
        for (int ix=0; ix < rewards_.Count; ix++) {
          if (!rewards_[ix].Equals(other.rewards_[ix])) {
            return false;
          }
        }
      }
      if (navigationSteps_ != other.navigationSteps_) {
        if(navigationSteps_.Count != other.navigationSteps_.Count) return false;
        for (int ix=0; ix < navigationSteps_.Count; ix++) {
          if (!navigationSteps_[ix].Equals(other.navigationSteps_[ix])) {
            return false;
          }
        }
      }
      if (startSteps_ != other.startSteps_) {
        if(startSteps_.Count != other.startSteps_.Count) return false;
        for (int ix=0; ix < startSteps_.Count; ix++) {
          if (!startSteps_[ix].Equals(other.startSteps_[ix])) {
            return false;
          }
        }
      }
      if (stopSteps_ != other.stopSteps_) {
        if(stopSteps_.Count != other.stopSteps_.Count) return false;
        for (int ix=0; ix < stopSteps_.Count; ix++) {
          if (!stopSteps_[ix].Equals(other.stopSteps_[ix])) {
            return false;
          }
        }
      }
      // Sort order values are compared only when both sides have the flag set, so two messages
      // without it are equal whatever their stored values.
      if (hasSortOrder != other.hasSortOrder ||
          (hasSortOrder && !sortOrder_.Equals(other.sortOrder_))) return false;
      // String == compares by value, so distinct strings with the same characters match, and null
      // equals only null.
      if (icon_ != other.icon_) return false;
      if (hasShowGlowEffect != other.hasShowGlowEffect ||
          (hasShowGlowEffect && !showGlowEffect_.Equals(other.showGlowEffect_))) return false;
      return true;
    }
    
    /// <summary>
    /// Always-present fields pass true as the presence argument, while optional scalars pass their
    /// presence flags.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("task", true, task_, writer);
      PrintField("rewards", rewards_, writer);
      PrintField("navigationSteps", navigationSteps_, writer);
      PrintField("startSteps", startSteps_, writer);
      PrintField("stopSteps", stopSteps_, writer);
      PrintField("sortOrder", hasSortOrder, sortOrder_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("showGlowEffect", hasShowGlowEffect, showGlowEffect_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Chapter : pb::GeneratedMessageLite<Chapter> {
    /// <summary>
    /// Default Chapter with id 0, built by the value constructor, so both repeated fields are the
    /// shared empty collection.
    /// </summary>
    private static readonly Chapter defaultInstance = new Chapter(0, (scg::IList<global::Sh.Settings.Chapter.Types.QuestList>) null, (scg::IList<global::Sh.Settings.TutorialActionsContainer>) null);
    private Chapter() { questLists_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Chapter.Types.QuestList>(); stopSteps_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>(); }

    /// <summary>
    /// Null lists become the shared empty collection; non-null lists are wrapped rather than
    /// copied, so later changes to the caller's list show through.
    /// </summary>
    public Chapter (int _id, scg::IList<global::Sh.Settings.Chapter.Types.QuestList> _questLists, scg::IList<global::Sh.Settings.TutorialActionsContainer> _stopSteps) { 
      id_ = _id;
      questLists_ = _questLists == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Chapter.Types.QuestList>() : new pbc::ReadOnlyCollection<global::Sh.Settings.Chapter.Types.QuestList>(_questLists);
      stopSteps_ = _stopSteps == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>() : new pbc::ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer>(_stopSteps);
    }
    
    /// <summary>
    /// Tags here are 8 for field 1 as a varint, and 18 for field 2 and 34 for field 4, both
    /// length-delimited. There is no case for field 3, so a tag for it goes to ParseUnknownField
    /// like any other unknown field.
    /// </summary>
    public Chapter(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            // Each read assigns a new collection, so a later occurrence of the same tag replaces
            // the earlier list instead of extending it.
            questLists_ = input.ReadMessageArray(tag, (global::Sh.Settings.Chapter.Types.QuestList) (global::Sh.Settings.Chapter.Types.QuestList.DefaultInstance), extensionRegistry);
            break;
          }
          case 34: {
            stopSteps_ = input.ReadMessageArray(tag, (global::Sh.Settings.TutorialActionsContainer) (global::Sh.Settings.TutorialActionsContainer.DefaultInstance), extensionRegistry);
            break;
          }
        }
      }
      
      
      // Fills lists whose tags never appeared so QuestListsNullOrEmpty, StopStepsNullOrEmpty and
      // Equals can read Count.
      if (questLists_ == null) {
        questLists_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Chapter.Types.QuestList>();
      }
      if (stopSteps_ == null) {
        stopSteps_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>();
      }
      input.CheckLastTagZero();
    }
    
    static Chapter() {
      // Reads the shared Proto.Quest descriptor so its static initialization runs before a Chapter
      // is used.
      object.ReferenceEquals(global::Sh.Settings.Proto.Quest.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Chapter(input, extensionRegistry);
    }
    
    public static Chapter DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Chapter DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class QuestList : pb::GeneratedMessageLite<QuestList> {
        private static readonly QuestList defaultInstance = new QuestList((scg::IList<int>) null);
        /// <summary>
        /// Null becomes the shared empty int collection, and a non-null list is wrapped, not
        /// copied.
        /// </summary>
        public QuestList(scg::IList<int> _quests) { 
          quests_ = _quests == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_quests);
        }
        
        public QuestList(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch(tag) {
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
              // Field 1 is accepted both as tag 8 (1 << 3 | 0, a single varint) and as tag 10 (1
              // << 3 | 2, the packed length-delimited form). ReadInt32Array receives the tag so it
              // can handle either form.
              case 8:
              case 10: {
                quests_ = input.ReadInt32Array(tag);
                break;
              }
            }
          }
          
          
          // Gives quests_ the shared empty collection when field 1 never appeared, so
          // QuestsNullOrEmpty and Equals can read Count.
          if (quests_ == null) {
            quests_ = pb::ReadOnlyCollectionsCache.Get<int>();
          }
          input.CheckLastTagZero();
        }
        
        static QuestList() {
          // Reads the Proto.Quest descriptor so its static initialization runs before a QuestList
          // is used.
          object.ReferenceEquals(global::Sh.Settings.Proto.Quest.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new QuestList(input, extensionRegistry);
        }
        
        public static QuestList DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override QuestList DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        
        private pbc::ReadOnlyCollection<int> quests_;
        public bool QuestsNullOrEmpty {
          get { return quests_.Count == 0; }
        }
        public pbc::ReadOnlyCollection<int> QuestsList {
          get { return quests_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (quests_ != null && quests_.Count > 0) {
            output.WriteInt32Array(1, quests_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Counts each element's varint size plus one byte per element for its tag, since field 1's
        /// tag fits in one byte; no packed length prefix is added. For quests [1, 300], the data
        /// sizes are 1 + 2 = 3, plus 2 tag bytes, giving 5.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          {
            int dataSize = 0;
            foreach (int element in QuestsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += quests_.Count;
          }
          return size;
        }
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        public override bool Equals(object obj) {
          QuestList other = obj as QuestList;
          if (other == null) {
            return false;
          }
          // When both sides hold the same collection instance, the scan is skipped; otherwise the
          // counts must match and the int values are compared in order with !=.
          if (quests_ != other.quests_) {
            if(quests_.Count != other.quests_.Count) return false;
            for (int ix=0; ix < quests_.Count; ix++) {
              if (quests_[ix] != other.quests_[ix]) {
                return false;
              }
            }
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("quests", quests_, writer);
        }
      }
    }
    #endregion
    
    
    private int id_;
    public int Id {
      get { return id_; }
    }
    
    private pbc::ReadOnlyCollection<global::Sh.Settings.Chapter.Types.QuestList> questLists_;
    public bool QuestListsNullOrEmpty {
      get { return questLists_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Chapter.Types.QuestList> QuestListsList {
      get { return questLists_; }
    }
    
    private pbc::ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer> stopSteps_;
    public bool StopStepsNullOrEmpty {
      get { return stopSteps_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer> StopStepsList {
      get { return stopSteps_; }
    }
    
    /// <summary>
    /// Id is always written and stop steps go out as field 4; nothing is written for field 3.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (questLists_ != null && questLists_.Count > 0) {
        output.WriteMessageArray(2, questLists_);
      }
      if (stopSteps_ != null && stopSteps_.Count > 0) {
        output.WriteMessageArray(4, stopSteps_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Matches WriteTo: field 1 always, then a full message size, tag and length prefix included,
    /// for each element of fields 2 and 4.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (questLists_ != null) {
        foreach (Chapter.Types.QuestList element in questLists_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (stopSteps_ != null) {
        foreach (global::Sh.Settings.TutorialActionsContainer element in stopSteps_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      // Returns 0 for every Chapter, so equal chapters always share a hash code.
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Follows the pattern of Quest.Equals: id first, then each list by reference, and if the
    /// instances differ, by count and then element by element in order.
    /// </summary>
    public override bool Equals(object obj) {
      Chapter other = obj as Chapter;
      if (other == null) {
        return false;
      }
      if (id_ != other.id_) return false;
      if (questLists_ != other.questLists_) {
        if(questLists_.Count != other.questLists_.Count) return false;
        for (int ix=0; ix < questLists_.Count; ix++) {
          if (!questLists_[ix].Equals(other.questLists_[ix])) {
            return false;
          }
        }
      }
      if (stopSteps_ != other.stopSteps_) {
        if(stopSteps_.Count != other.stopSteps_.Count) return false;
        for (int ix=0; ix < stopSteps_.Count; ix++) {
          if (!stopSteps_[ix].Equals(other.stopSteps_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    
    /// <summary>
    /// Prints id as always present, then both lists.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("questLists", questLists_, writer);
      PrintField("stopSteps", stopSteps_, writer);
    }
  }
  
}

#endregion

#pragma warning restore 1591, 0612, 3021
