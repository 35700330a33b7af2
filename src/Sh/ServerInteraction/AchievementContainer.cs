/*
 * Defines an immutable message that holds an ordered list of AchievementEntry items, with a nested
 * Builder that creates and edits instances. Callers either parse input through the static
 * ParseFrom overloads, which create a Builder, merge the input into it and build, or assemble one
 * by hand with calls such as AddAchievements. A Builder shares its message with whatever it
 * started from until the first change, when PrepareBuilder copies it. Building freezes the list,
 * so later edits through the same Builder start another copy. The serialized size is worked out
 * once and cached in the message.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AchievementContainer : pb::GeneratedMessageLite<AchievementContainer, AchievementContainer.Builder> {
    /// <summary>
    /// Shared empty instance, frozen when the type loads; new builders start from it, and MergeFrom
    /// treats a reference to it as nothing to merge.
    /// </summary>
    private static readonly AchievementContainer defaultInstance = new AchievementContainer().MakeReadOnly();
    /// <summary>
    /// Names are kept sorted for the ordinal binary search in MergeFrom and are paired by index
    /// with the tags in the next array.
    /// </summary>
    private static readonly string[] _achievementContainerFieldNames = new string[] { "achievements" };
    /// <summary>
    /// Tag 10 is field 1 shifted left three bits with wire type 2 (length-delimited), the form
    /// every embedded message takes: 1 &lt;&lt; 3 | 2 = 10.
    /// </summary>
    private static readonly uint[] _achievementContainerFieldTags = new uint[] { 10 };
    public const int AchievementsFieldNumber = 1;
    /// <summary>
    /// Editable while a Builder owns this instance; MakeReadOnly freezes it when the message is
    /// built.
    /// </summary>
    private pbc::PopsicleList<global::Sh.ServerInteraction.AchievementEntry> achievements_ = new pbc::PopsicleList<global::Sh.ServerInteraction.AchievementEntry>();
    /// <summary>
    /// -1 marks the size as not yet worked out; CalcSerializedSize stores the result here.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Private, so instances come only from the Builder or the default instance.
    /// </summary>
    private AchievementContainer() { }

    static AchievementContainer() {
      // Reading the static Descriptor field makes Proto.Achievement run its static initialization
      // before this type is used; the comparison result itself is thrown away.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Achievement.Descriptor, null);
    }
    public static AchievementContainer DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AchievementContainer DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override AchievementContainer ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Exposes the backing list itself; on a built message that list is frozen.
    /// </summary>
    public scg::IList<global::Sh.ServerInteraction.AchievementEntry> AchievementsList {
      get { return achievements_; }
    }
    public int AchievementsCount {
      get { return achievements_.Count; }
    }
    public global::Sh.ServerInteraction.AchievementEntry GetAchievements(int index) {
      return achievements_[index];
    }
    
    /// <summary>
    /// A container counts as initialized only when every entry does, so an empty list is
    /// initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::Sh.ServerInteraction.AchievementEntry element in AchievementsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize computes and caches this message's size before any bytes are
      // written.
      int size = SerializedSize;
      string[] field_names = _achievementContainerFieldNames;
      // An empty list writes nothing, so an empty container serializes to zero bytes.
      if (achievements_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], achievements_);
      }
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      foreach (global::Sh.ServerInteraction.AchievementEntry element in AchievementsList) {
        // Each entry costs its tag byte, a varint length and its own size; for example, a 5-byte
        // entry adds 1 + 1 + 5 = 7.
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override int GetHashCode() {
      // XOR does not depend on order, so lists holding the same entries in another order share a
      // hash, while Equals below still tells them apart by position.
      int hash = GetType().GetHashCode();
      foreach(global::Sh.ServerInteraction.AchievementEntry i in achievements_) {
        hash ^= i.GetHashCode();
      }
      return hash;
    }
    
    public override bool Equals(object obj) {
      AchievementContainer other = obj as AchievementContainer;
      if (other == null) return false;
      // Lists must match in length first and then entry by entry in the same order.
      if (achievements_.Count != other.achievements_.Count) return false;
      for (int ix=0; ix < achievements_.Count; ix++) {
        if (!achievements_[ix].Equals(other.achievements_[ix])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("achievements", achievements_, writer);
    }
    
    public static AchievementContainer ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload takes the same path: a fresh Builder, a merge of the input, then
      // BuildParsed to return the finished message.
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static AchievementContainer ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static AchievementContainer ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static AchievementContainer ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static AchievementContainer ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static AchievementContainer ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static AchievementContainer ParseDelimitedFrom(global::System.IO.Stream input) {
      // The Delimited forms read a length prefix and then that many bytes, so several messages can
      // sit one after another in a single stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static AchievementContainer ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static AchievementContainer ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static AchievementContainer ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the list in place and returns the same instance, which lets the static field
    /// initializer chain it.
    /// </summary>
    private AchievementContainer MakeReadOnly() {
      achievements_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The Builder starts by sharing prototype and copies it only on its first change.
    /// </summary>
    public static Builder CreateBuilder(AchievementContainer prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<AchievementContainer, Builder> {
      /// <summary>
      /// True while result is shared (the default instance, a prototype or an already built
      /// message) and so must not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;
      private AchievementContainer result;
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(AchievementContainer cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step that every mutator calls: when result is shared, it swaps in a fresh
      /// message and merges the old contents into it. resultIsReadOnly is cleared before MergeFrom
      /// runs because MergeFrom calls PrepareBuilder itself; with the flag still set, that call
      /// would start the copy again without end.
      /// </summary>
      private AchievementContainer PrepareBuilder() {
        if (resultIsReadOnly) {
          AchievementContainer original = result;
          result = new AchievementContainer();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        // Reads result without calling PrepareBuilder, so checking never forces a copy.
        get { return result.IsInitialized; }
      }
      
      protected override AchievementContainer MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default instance instead of clearing the list, so a message
      /// built earlier keeps its entries.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can simply be shared again; an owned result is copied into a new Builder
      /// so the two never edit the same list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override AchievementContainer DefaultInstanceForType {
        get { return global::Sh.ServerInteraction.AchievementContainer.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns result and marks it shared, so the next edit through this Builder copies it
      /// instead of changing the message already handed out; a second call with no edits in between
      /// returns the same instance.
      /// </summary>
      public override AchievementContainer BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is AchievementContainer) {
          return MergeFrom((AchievementContainer) other);
        } else {
          // Messages of other types fall through to the base class merge.
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(AchievementContainer other) {
        // A reference check: merging the default instance adds nothing and avoids the copy in
        // PrepareBuilder.
        if (other == global::Sh.ServerInteraction.AchievementContainer.DefaultInstance) return this;
        PrepareBuilder();
        if (other.achievements_.Count != 0) {
          // Appends the other message's entries after the existing ones; merging never replaces or
          // removes duplicate entries.
          result.achievements_.Add(other.achievements_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears, which hands control back to
      /// whoever is reading the enclosing group.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from inputs that name fields instead of numbering them;
          // the name is mapped to its tag through the sorted name table, and any name not found
          // goes to ParseUnknownField.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_achievementContainerFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _achievementContainerFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A real tag of 0 is invalid on the wire.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Each tag-10 record adds to the list, so repeated records in the input accumulate
              // in order.
              input.ReadMessageArray(tag, field_name, result.achievements_, global::Sh.ServerInteraction.AchievementEntry.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        return this;
      }
      
      
      public pbc::IPopsicleList<global::Sh.ServerInteraction.AchievementEntry> AchievementsList {
        // Goes through PrepareBuilder so the caller gets an owned, editable list; this means even
        // reading it may copy the message.
        get { return PrepareBuilder().achievements_; }
      }
      public int AchievementsCount {
        // Count and index reads use result directly and never copy.
        get { return result.AchievementsCount; }
      }
      public global::Sh.ServerInteraction.AchievementEntry GetAchievements(int index) {
        return result.GetAchievements(index);
      }
      public Builder SetAchievements(int index, global::Sh.ServerInteraction.AchievementEntry value) {
        // A null value is rejected before any copy is made.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.achievements_[index] = value;
        return this;
      }
      public Builder SetAchievements(int index, global::Sh.ServerInteraction.AchievementEntry.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.achievements_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAchievements(global::Sh.ServerInteraction.AchievementEntry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.achievements_.Add(value);
        return this;
      }
      public Builder AddAchievements(global::Sh.ServerInteraction.AchievementEntry.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.achievements_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeAchievements(scg::IEnumerable<global::Sh.ServerInteraction.AchievementEntry> values) {
        PrepareBuilder();
        // Appends values in the order they are enumerated.
        result.achievements_.Add(values);
        return this;
      }
      public Builder ClearAchievements() {
        PrepareBuilder();
        // Empties only the owned copy; a message built earlier keeps its entries because
        // PrepareBuilder copied first.
        result.achievements_.Clear();
        return this;
      }
    }
  }
  
}
