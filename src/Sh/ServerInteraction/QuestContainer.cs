/*
 * Holds one message with an optional chapter entry, a repeated list of quest entries and an
 * optional integer field, and moves it to and from the protocol buffer wire format. Instances are
 * immutable once built: the nested Builder edits a private copy, and BuildPartial freezes it and
 * hands it out. Parsing runs ParseFrom → Builder.MergeFrom(input) → BuildParsed, and writing runs
 * WriteTo with sizes cached by CalcSerializedSize. Each scalar or sub-message field pairs a value
 * with a has-flag, so an unset field reads as its default but is not written or compared.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class QuestContainer : pb::GeneratedMessageLite<QuestContainer, QuestContainer.Builder> {
    private static readonly QuestContainer defaultInstance;
    
    /// <summary>
    /// Field names in ordinal sort order, needed for the BinarySearch in the parse loop; each index
    /// lines up with the wire tag at the same index in the next array.
    /// </summary>
    private static readonly string[] _questContainerFieldNames = new string[] { "chapter", "dailyQuests", "nextQuestGenerateTime" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type: 10 = field 1 length-delimited, 18 = field
    /// 2 length-delimited, 32 = field 4 varint.
    /// </summary>
    private static readonly uint[] _questContainerFieldTags = new uint[] { 10, 18, 32 };
    static QuestContainer() {
      // Reading Proto.Quest.Descriptor and discarding the result makes that type's static
      // initialization run before the default instance is created.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Quest.Descriptor, null);
        // The shared default has an empty, frozen quest list; builders start from it and copy it
        // before any change.
        defaultInstance = new QuestContainer().MakeReadOnly();
    }
    
    
    public const int ChapterFieldNumber = 1;
    private bool hasChapter;
    private global::Sh.ServerInteraction.ChapterEntry chapter_;

    public const int DailyQuestsFieldNumber = 2;
    /// <summary>
    /// Set-like edits only happen through the Builder; MakeReadOnly freezes this list when the
    /// message is built.
    /// </summary>
    private pbc::PopsicleList<global::Sh.ServerInteraction.QuestEntry> dailyQuests_ = new pbc::PopsicleList<global::Sh.ServerInteraction.QuestEntry>();

    public const int NextQuestGenerateTimeFieldNumber = 4;
    private bool hasNextQuestGenerateTime;
    private int nextQuestGenerateTime_;
    
    /// <summary>
    /// -1 means not yet computed; a built message does not change, so the first computed size stays
    /// valid.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Private so instances come only from DefaultInstance or a Builder.
    /// </summary>
    private QuestContainer() { }  
    
    public static QuestContainer DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override QuestContainer DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override QuestContainer ThisMessage {
      get { return this; }
    }
    
    public bool HasChapter {
      get { return hasChapter; }
    }

    public global::Sh.ServerInteraction.ChapterEntry Chapter {
      // Falls back to ChapterEntry.DefaultInstance when no chapter was set, so callers never get
      // null; check HasChapter to tell absent from default.
      get { return chapter_ ?? global::Sh.ServerInteraction.ChapterEntry.DefaultInstance; }
    }

    public scg::IList<global::Sh.ServerInteraction.QuestEntry> DailyQuestsList {
      get { return dailyQuests_; }
    }
    public int DailyQuestsCount {
      get { return dailyQuests_.Count; }
    }
    public global::Sh.ServerInteraction.QuestEntry GetDailyQuests(int index) {
      return dailyQuests_[index];
    }

    public bool HasNextQuestGenerateTime {
      get { return hasNextQuestGenerateTime; }
    }

    public int NextQuestGenerateTime {
      get { return nextQuestGenerateTime_; }
    }

    /// <summary>
    /// An absent chapter is skipped; a present chapter and every quest entry must report
    /// initialized, and the first one that does not makes the whole result false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasChapter) {
          if (!Chapter.IsInitialized) return false;
        }
        foreach (global::Sh.ServerInteraction.QuestEntry element in DailyQuestsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computing the size here fills memoizedSerializedSize before the nested writes, which need
      // their lengths.
      int size = CalcSerializedSize();
      string[] field_names = _questContainerFieldNames;
      if (hasChapter) {
        // Fields are written in field-number order (1, 2, 4) and only when present or non-empty,
        // so an empty message writes no bytes.
        output.WriteMessage(1, field_names[0], Chapter);
      }
      if (dailyQuests_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], dailyQuests_);
      }
      if (hasNextQuestGenerateTime) {
        output.WriteInt32(4, field_names[2], NextQuestGenerateTime);
      }
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums each present field's tagged size, e.g. two quest entries add ComputeMessageSize(2,
    /// entry) twice, then stores the total in the cache.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasChapter) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Chapter);
      }
      foreach (global::Sh.ServerInteraction.QuestEntry element in DailyQuestsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      if (hasNextQuestGenerateTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, NextQuestGenerateTime);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override int GetHashCode() {
      // XOR makes the hash independent of the quest list order, while Equals compares the list in
      // order; equal messages still give equal hashes.
      int hash = GetType().GetHashCode();
      
      if (hasChapter) hash ^= Chapter.GetHashCode();
      
      foreach(QuestEntry i in DailyQuestsList)
        hash ^= i.GetHashCode();
      

      if (hasNextQuestGenerateTime) hash ^= NextQuestGenerateTime.GetHashCode();

      return hash;
    }

    public override bool Equals(object obj) {
      QuestContainer other = obj as QuestContainer;
      if (other == null) return false;
      
      // The chapter values are compared only when both sides have one, so a set-but-default
      // chapter differs from an unset one.
      if (hasChapter != other.hasChapter || (hasChapter && !chapter_.Equals(other.chapter_))) return false;

      if (dailyQuests_.Count != other.dailyQuests_.Count) return false;
      for (int ix=0; ix < dailyQuests_.Count; ix++) {
        if (!dailyQuests_[ix].Equals(other.dailyQuests_[ix])) return false;
      }

      if (hasNextQuestGenerateTime != other.hasNextQuestGenerateTime || (hasNextQuestGenerateTime && !nextQuestGenerateTime_.Equals(other.nextQuestGenerateTime_))) return false;

      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("chapter", hasChapter, chapter_, writer);
      PrintField("dailyQuests", dailyQuests_, writer);
      PrintField("nextQuestGenerateTime", hasNextQuestGenerateTime, nextQuestGenerateTime_, writer);
    }

    public static QuestContainer ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload starts a fresh builder, merges the input, then builds; the cast
      // is needed because the base MergeFrom returns the base builder type.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static QuestContainer ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static QuestContainer ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static QuestContainer ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static QuestContainer ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static QuestContainer ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Delimited variants read a length prefix first, so several messages can follow one another on
    /// one stream.
    /// </summary>
    public static QuestContainer ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static QuestContainer ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static QuestContainer ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static QuestContainer ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    /// <summary>
    /// Freezes only the list; the other fields are kept fixed by being private with no setters
    /// outside the Builder.
    /// </summary>
    private QuestContainer MakeReadOnly() {
      dailyQuests_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(QuestContainer prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Copy-on-write builder: result may be a shared read-only message (resultIsReadOnly true) or a
    /// private copy owned by this builder.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<QuestContainer, Builder> {
      private bool resultIsReadOnly;
      private QuestContainer result;

      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(QuestContainer cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Every mutating member calls this first; on the first change it swaps the shared message
      /// for a new one and merges the old values into it, so built messages and DefaultInstance are
      /// never altered.
      /// </summary>
      private QuestContainer PrepareBuilder() {
        if (resultIsReadOnly) {
          QuestContainer original = result;
          result = new QuestContainer();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized { get { return result.IsInitialized; } }
      
      protected override QuestContainer MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders; a mutable one is copied by merging so
      /// the two builders do not edit the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public override QuestContainer DefaultInstanceForType {
        get { return global::Sh.ServerInteraction.QuestContainer.DefaultInstance; }
      }
      
      
      /// <summary>
      /// Returns the same instance on repeated calls; the next edit through this builder makes a
      /// fresh copy through PrepareBuilder.
      /// </summary>
      public override QuestContainer BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      
      /// <summary>
      /// Other message types fall through to the base merge, which works through the lite message
      /// interface.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is QuestContainer) {
          return MergeFrom((QuestContainer) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merge rules: a present chapter is merged field by field, quest entries are appended after
      /// the existing ones, and a present integer field overwrites. Merging DefaultInstance is a
      /// no-op and skips the copy.
      /// </summary>
      public override Builder MergeFrom(QuestContainer other) {
        if (other == global::Sh.ServerInteraction.QuestContainer.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChapter) {
          MergeChapter(other.Chapter);
        }
        if (other.dailyQuests_.Count != 0) {
          result.dailyQuests_.Add(other.dailyQuests_);
        }
        if (other.HasNextQuestGenerateTime) {
          NextQuestGenerateTime = other.NextQuestGenerateTime;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Called before the loop so the ref and list writes below go to this builder's private
        // result.
        PrepareBuilder();
        uint tag;
        string field_name;
        // ReadTag returns false at end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from streams that identify fields by name; the name is
          // mapped to its wire tag through the sorted name table, and unknown names are skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_questContainerFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _questContainerFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A real zero tag is never valid on the wire, so parsing stops with an error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was nested as a group and its data ends here;
              // other unknown tags are skipped and parsing continues.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              global::Sh.ServerInteraction.ChapterEntry.Builder subBuilder = global::Sh.ServerInteraction.ChapterEntry.CreateBuilder();
              // A repeated field 1 in the input is merged into the chapter already read instead of
              // replacing it.
              if (result.hasChapter) {
                subBuilder.MergeFrom(Chapter);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Chapter = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Appends entries to the existing list, so quests already present in the builder are
              // kept.
              input.ReadMessageArray(tag, field_name, result.dailyQuests_, global::Sh.ServerInteraction.QuestEntry.DefaultInstance, extensionRegistry);
              break;
            }
            case 32: {
              // The read writes the value through the ref, and its return value sets the has-flag.
              result.hasNextQuestGenerateTime = input.ReadInt32(ref result.nextQuestGenerateTime_);
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      public bool HasChapter {
        get { return result.hasChapter; }
      }
      public global::Sh.ServerInteraction.ChapterEntry Chapter {
        get { return result.Chapter; }
        set { SetChapter(value); }
      }
      public Builder SetChapter(global::Sh.ServerInteraction.ChapterEntry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChapter = true;
        result.chapter_ = value;
        return this;
      }
      public Builder SetChapter(global::Sh.ServerInteraction.ChapterEntry.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChapter = true;
        result.chapter_ = builderForValue.Build();
        return this;
      }
      public Builder MergeChapter(global::Sh.ServerInteraction.ChapterEntry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges into an existing non-default chapter; with no chapter, or a default one, the new
        // value is stored as is.
        if (result.hasChapter &&
            result.chapter_ != global::Sh.ServerInteraction.ChapterEntry.DefaultInstance) {
            result.chapter_ = global::Sh.ServerInteraction.ChapterEntry.CreateBuilder(result.chapter_).MergeFrom(value).BuildPartial();
        } else {
          result.chapter_ = value;
        }
        result.hasChapter = true;
        return this;
      }
      public Builder ClearChapter() {
        PrepareBuilder();
        result.hasChapter = false;
        // Null makes the Chapter getter fall back to ChapterEntry.DefaultInstance.
        result.chapter_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<global::Sh.ServerInteraction.QuestEntry> DailyQuestsList {
        // Returns the private copy's list, so edits made through it affect this builder only.
        get { return PrepareBuilder().dailyQuests_; }
      }
      public int DailyQuestsCount {
        get { return result.DailyQuestsCount; }
      }
      public global::Sh.ServerInteraction.QuestEntry GetDailyQuests(int index) {
        return result.GetDailyQuests(index);
      }
      public Builder SetDailyQuests(int index, global::Sh.ServerInteraction.QuestEntry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Replaces an existing slot; the index must already exist in the list.
        result.dailyQuests_[index] = value;
        return this;
      }
      public Builder SetDailyQuests(int index, global::Sh.ServerInteraction.QuestEntry.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dailyQuests_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDailyQuests(global::Sh.ServerInteraction.QuestEntry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dailyQuests_.Add(value);
        return this;
      }
      public Builder AddDailyQuests(global::Sh.ServerInteraction.QuestEntry.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dailyQuests_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeDailyQuests(scg::IEnumerable<global::Sh.ServerInteraction.QuestEntry> values) {
        PrepareBuilder();
        // Appends all values to the end, leaving existing entries in place.
        result.dailyQuests_.Add(values);
        return this;
      }
      public Builder ClearDailyQuests() {
        PrepareBuilder();
        result.dailyQuests_.Clear();
        return this;
      }
      
      public bool HasNextQuestGenerateTime {
        get { return result.hasNextQuestGenerateTime; }
      }
      public int NextQuestGenerateTime {
        get { return result.NextQuestGenerateTime; }
        set { SetNextQuestGenerateTime(value); }
      }
      public Builder SetNextQuestGenerateTime(int value) {
        PrepareBuilder();
        result.hasNextQuestGenerateTime = true;
        result.nextQuestGenerateTime_ = value;
        return this;
      }
      public Builder ClearNextQuestGenerateTime() {
        PrepareBuilder();
        result.hasNextQuestGenerateTime = false;
        // Resets the value to 0 so the getter reads the default once the flag is cleared.
        result.nextQuestGenerateTime_ = 0;
        return this;
      }
    }
  }
}
