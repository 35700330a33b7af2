/*
 * Defines an immutable Protocol Buffers message with six fields and its mutable Builder. The
 * fields are a required id, a required event counter, a trigger limit, a trigger chance, an icon
 * string and a repeated list of navigation containers. Builders share a read-only message until
 * the first change, then copy it, so built instances are never changed by later builder calls.
 * Parsing reads tags from a coded stream, or maps field names to tags through two parallel tables,
 * and writes into the builder's private copy. Serialization writes only fields whose presence flag
 * is set, in field-number order, and caches the computed size.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class NewsDescription : pb::GeneratedMessageLite<NewsDescription, NewsDescription.Builder> {
    private static readonly NewsDescription defaultInstance = new NewsDescription().MakeReadOnly();
    /// <summary>
    /// Sorted in ordinal order because the stream parser binary-searches it by name; for example,
    /// "triggerChance" sorts before "triggerLimit" since 'C' &lt; 'L'. WriteTo indexes this array
    /// by position, so reordering it also breaks the names it writes.
    /// </summary>
    private static readonly string[] _newsDescriptionFieldNames = new string[] { "event", "icon", "id", "navigation", "triggerChance", "triggerLimit" };
    /// <summary>
    /// Parallel to the name array: each entry is the field number shifted left by three, OR'd with
    /// the wire type. For example, id is 1&lt;&lt;3|0 = 8, triggerChance is 4&lt;&lt;3|5 = 37
    /// (fixed 32-bit float), and navigation is 6&lt;&lt;3|2 = 50 (length-delimited).
    /// </summary>
    private static readonly uint[] _newsDescriptionFieldTags = new uint[] { 18, 42, 8, 50, 37, 24 };
    
    #region Constructors
      
    private NewsDescription() {
    }
    #endregion
    #region Static Constructor
    
    static NewsDescription() {
      // Reading the static Descriptor property forces the News class to run its static
      // initialization before this type is used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.News.Descriptor, null);
    }
    #endregion
    
    public static NewsDescription DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override NewsDescription DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override NewsDescription ThisMessage {
      get { return this; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()] 
    public sealed class Builder : pb::GeneratedBuilderLite<NewsDescription, Builder> {
      /// <summary>
      /// True while result may be shared with other code (the default instance, a prototype or an
      /// already built message); any mutation must copy it first.
      /// </summary>
      private bool resultIsReadOnly;
      private NewsDescription result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(NewsDescription cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step called by every mutator. The flag is cleared before MergeFrom(original)
      /// because MergeFrom calls PrepareBuilder itself; clearing it first stops that call from
      /// copying again and recursing without end. If original is the default instance, MergeFrom
      /// returns at once and the fresh instance keeps its field defaults.
      /// </summary>
      private NewsDescription PrepareBuilder() {
        if (resultIsReadOnly) {
          NewsDescription original = result;
          result = new NewsDescription();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override NewsDescription MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default instead of clearing fields in place, so any message
      /// already returned by BuildPartial stays untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders, because either one copies before
      /// writing. A private, mutable result has to be merged into a new builder so the two do not
      /// edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override NewsDescription DefaultInstanceForType {
        get { return global::Sh.Settings.NewsDescription.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result read-only and hands it out. Any later setter on this builder copies it
      /// first, so the returned message is not changed. Required fields are not checked here.
      /// </summary>
      public override NewsDescription BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is NewsDescription) {
          return MergeFrom((NewsDescription) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Scalars and the icon overwrite this builder's values only when other has them set. Event
      /// is merged field by field through MergeEvent. Navigation entries are appended, so merging
      /// [b, c] into [a] gives [a, b, c]. Merging the default instance changes nothing and does not
      /// copy.
      /// </summary>
      public override Builder MergeFrom(NewsDescription other) {
        if (other == global::Sh.Settings.NewsDescription.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasId) {
          Id = other.Id;
        }
        if (other.HasEvent) {
          MergeEvent(other.Event);
        }
        if (other.HasTriggerLimit) {
          TriggerLimit = other.TriggerLimit;
        }
        if (other.HasTriggerChance) {
          TriggerChance = other.TriggerChance;
        }
        if (other.HasIcon) {
          Icon = other.Icon;
        }
        if (other.navigation_.Count != 0) {
          result.navigation_.Add(other.navigation_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream ends or an end-group tag is seen. The end-group return lets
      /// this message be read as a nested group.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from name-keyed input. The name is looked up in the
          // sorted table and swapped for its numeric tag. Unknown names are handed to
          // ParseUnknownField and the loop continues.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_newsDescriptionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _newsDescriptionFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Zero with no field name is never a valid protobuf tag, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasId = input.ReadInt32(ref result.id_);
              break;
            }
            case 18: {
              // An already set Event is loaded into the sub-builder before reading, so a repeated
              // event field in the stream merges into the earlier value instead of replacing it.
              global::Sh.Settings.CounterInfo.Builder subBuilder = global::Sh.Settings.CounterInfo.CreateBuilder();
              if (result.hasEvent) {
                subBuilder.MergeFrom(Event);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Event = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              result.hasTriggerLimit = input.ReadInt32(ref result.triggerLimit_);
              break;
            }
            case 37: {
              result.hasTriggerChance = input.ReadFloat(ref result.triggerChance_);
              break;
            }
            case 42: {
              result.hasIcon = input.ReadString(ref result.icon_);
              break;
            }
            case 50: {
              // Each occurrence of tag 50 appends elements to the existing list, matching the
              // append behaviour of MergeFrom(NewsDescription).
              input.ReadMessageArray<global::Sh.Settings.TutorialActionsContainer>(tag, field_name, result.navigation_, global::Sh.Settings.TutorialActionsContainer.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        return this;
      }
      
      
      #region Properties
      public bool HasId {
        get { return result.hasId; }
      }
      public int Id {
        // The getters read result directly without PrepareBuilder, because reading never needs a
        // private copy.
        get { return result.Id; }
        set { SetId(value); }
      }
      public Builder SetId(int value) {
        PrepareBuilder();
        result.hasId = true;
        result.id_ = value;
        return this;
      }
      public Builder ClearId() {
        PrepareBuilder();
        result.hasId = false;
        // Resets to 0, the same value a never-set int field holds.
        result.id_ = 0;
        return this;
      }
      
      public bool HasEvent {
        get { return result.hasEvent; }
      }
      public global::Sh.Settings.CounterInfo Event {
        get { return result.Event; }
        set { SetEvent(value); }
      }
      public Builder SetEvent(global::Sh.Settings.CounterInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEvent = true;
        result.event_ = value;
        return this;
      }
      public Builder SetEvent(global::Sh.Settings.CounterInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEvent = true;
        result.event_ = builderForValue.Build();
        return this;
      }
      public Builder MergeEvent(global::Sh.Settings.CounterInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Only a present, non-default event is merged into. Otherwise value is stored as it
        // stands, since merging into an empty event would give the same fields.
        if (result.hasEvent &&
            result.event_ != global::Sh.Settings.CounterInfo.DefaultInstance) {
          result.event_ = global::Sh.Settings.CounterInfo.CreateBuilder(result.event_).MergeFrom(value).BuildPartial();
        } else {
          result.event_ = value;
        }
        result.hasEvent = true;
        return this;
      }
      public Builder ClearEvent() {
        PrepareBuilder();
        result.hasEvent = false;
        // Sets the field to null; the message's Event getter then reports
        // CounterInfo.DefaultInstance, and hasEvent is false.
        result.event_ = null;
        return this;
      }
      
      public bool HasTriggerLimit {
        get { return result.hasTriggerLimit; }
      }
      public int TriggerLimit {
        get { return result.TriggerLimit; }
        set { SetTriggerLimit(value); }
      }
      public Builder SetTriggerLimit(int value) {
        PrepareBuilder();
        result.hasTriggerLimit = true;
        result.triggerLimit_ = value;
        return this;
      }
      public Builder ClearTriggerLimit() {
        PrepareBuilder();
        result.hasTriggerLimit = false;
        // Resets to 1, matching the field initializer on triggerLimit_, so an unset limit reads as
        // 1 rather than 0.
        result.triggerLimit_ = 1;
        return this;
      }
      
      public bool HasTriggerChance {
        get { return result.hasTriggerChance; }
      }
      public float TriggerChance {
        get { return result.TriggerChance; }
        set { SetTriggerChance(value); }
      }
      public Builder SetTriggerChance(float value) {
        PrepareBuilder();
        result.hasTriggerChance = true;
        result.triggerChance_ = value;
        return this;
      }
      public Builder ClearTriggerChance() {
        PrepareBuilder();
        result.hasTriggerChance = false;
        // Resets to 1F, the same default as the triggerChance_ initializer.
        result.triggerChance_ = 1F;
        return this;
      }
      
      public bool HasIcon {
        get { return result.hasIcon; }
      }
      public string Icon {
        get { return result.Icon; }
        set { SetIcon(value); }
      }
      public Builder SetIcon(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIcon = true;
        result.icon_ = value;
        return this;
      }
      public Builder ClearIcon() {
        PrepareBuilder();
        result.hasIcon = false;
        // Resets to the empty string, matching the icon_ initializer, so the getter never returns
        // null.
        result.icon_ = string.Empty;
        return this;
      }
      
      public pbc::IPopsicleList<global::Sh.Settings.TutorialActionsContainer> NavigationList {
        // Calls PrepareBuilder because the caller may change the returned list directly; this
        // makes sure those changes land in the builder's private copy and not in a shared message.
        get { return PrepareBuilder().navigation_; }
      }
      public int NavigationCount {
        get { return result.NavigationCount; }
      }
      public global::Sh.Settings.TutorialActionsContainer GetNavigation(int index) {
        return result.GetNavigation(index);
      }
      public Builder SetNavigation(int index, global::Sh.Settings.TutorialActionsContainer value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.navigation_[index] = value;
        return this;
      }
      public Builder SetNavigation(int index, global::Sh.Settings.TutorialActionsContainer.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.navigation_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddNavigation(global::Sh.Settings.TutorialActionsContainer value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.navigation_.Add(value);
        return this;
      }
      public Builder AddNavigation(global::Sh.Settings.TutorialActionsContainer.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.navigation_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeNavigation(scg::IEnumerable<global::Sh.Settings.TutorialActionsContainer> values) {
        PrepareBuilder();
        // Appends every element of values in enumeration order; existing entries are kept.
        result.navigation_.Add(values);
        return this;
      }
      public Builder ClearNavigation() {
        PrepareBuilder();
        result.navigation_.Clear();
        return this;
      }
      #endregion
    }
    #endregion
    
    /// <summary>
    /// Each FieldNumber constant is the protobuf field number written on the wire. It is distinct
    /// from the field's index in the name and tag tables.
    /// </summary>
    public const int IdFieldNumber = 1;
    private bool hasId;
    private int id_;
    
    public const int EventFieldNumber = 2;
    private bool hasEvent;
    private global::Sh.Settings.CounterInfo event_;
    
    public const int TriggerLimitFieldNumber = 3;
    private bool hasTriggerLimit;
    /// <summary>
    /// Starts at 1, so an unset trigger limit reads as 1; TriggerLimit returns this even when
    /// HasTriggerLimit is false.
    /// </summary>
    private int triggerLimit_ = 1;
    
    public const int TriggerChanceFieldNumber = 4;
    private bool hasTriggerChance;
    /// <summary>
    /// Starts at 1F, so an unset trigger chance reads as 1.0.
    /// </summary>
    private float triggerChance_ = 1F;
    
    public const int IconFieldNumber = 5;
    private bool hasIcon;
    private string icon_ = string.Empty;
    
    public const int NavigationFieldNumber = 6;
    private pbc::PopsicleList<global::Sh.Settings.TutorialActionsContainer> navigation_ = new pbc::PopsicleList<global::Sh.Settings.TutorialActionsContainer>();
    
    public bool HasId {
      get { return hasId; }
    }
    public int Id {
      get { return id_; }
    }
    
    public bool HasEvent {
      get { return hasEvent; }
    }
    public global::Sh.Settings.CounterInfo Event {
      // Falls back to the default CounterInfo when event_ is null, so callers never get null even
      // when HasEvent is false.
      get { return event_ ?? global::Sh.Settings.CounterInfo.DefaultInstance; }
    }
    
    public bool HasTriggerLimit {
      get { return hasTriggerLimit; }
    }
    public int TriggerLimit {
      get { return triggerLimit_; }
    }
    
    public bool HasTriggerChance {
      get { return hasTriggerChance; }
    }
    public float TriggerChance {
      get { return triggerChance_; }
    }
    
    public bool HasIcon {
      get { return hasIcon; }
    }
    public string Icon {
      get { return icon_; }
    }
    
    public scg::IList<global::Sh.Settings.TutorialActionsContainer> NavigationList {
      get { return navigation_; }
    }
    public int NavigationCount {
      get { return navigation_.Count; }
    }
    public global::Sh.Settings.TutorialActionsContainer GetNavigation(int index) {
      return navigation_[index];
    }
    
    /// <summary>
    /// Id and Event must both be present; present-ness of the other four fields is not required.
    /// The event and every navigation element must themselves be initialized. An empty navigation
    /// list passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasId) return false;
        if (!hasEvent) return false;
        if (!Event.IsInitialized) return false;
        foreach (global::Sh.Settings.TutorialActionsContainer element in NavigationList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _newsDescriptionFieldNames;
      if (hasId) {
        // field_names[2] is "id" in the sorted table; each write below pairs its field number with
        // the name at that field's sorted position.
        output.WriteInt32(1, field_names[2], Id);
      }
      if (hasEvent) {
        output.WriteMessage(2, field_names[0], Event);
      }
      if (hasTriggerLimit) {
        output.WriteInt32(3, field_names[5], TriggerLimit);
      }
      if (hasTriggerChance) {
        output.WriteFloat(4, field_names[4], TriggerChance);
      }
      if (hasIcon) {
        output.WriteString(5, field_names[1], Icon);
      }
      if (navigation_.Count > 0) {
        // All navigation elements are written under field 6; an empty list writes nothing.
        output.WriteMessageArray<global::Sh.Settings.TutorialActionsContainer>(6, field_names[3], navigation_);
      }
    }
    
    /// <summary>
    /// -1 marks that no size has been cached yet; any computed size is zero or more, so -1 never
    /// collides with a real result.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) {
          return size;
        }
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds the encoded size of every field that WriteTo would write, using the same presence
    /// checks, then caches it. An instance with no fields set has size 0, and that 0 is cached too.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) {
        return size;
      }
      
      size = 0;
      if (hasId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
      }
      if (hasEvent) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Event);
      }
      if (hasTriggerLimit) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, TriggerLimit);
      }
      if (hasTriggerChance) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, TriggerChance);
      }
      if (hasIcon) {
        size += pb::CodedOutputStream.ComputeStringSize(5, Icon);
      }
      foreach (global::Sh.Settings.TutorialActionsContainer element in NavigationList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    
    public override int GetHashCode() {
      // Starts from the type's hash and XORs in each present field, so an unset field and a field
      // set to its default value hash differently from each other.
      int hash = GetType().GetHashCode();
      if (hasId) hash ^= id_.GetHashCode();
      if (hasEvent) hash ^= event_.GetHashCode();
      if (hasTriggerLimit) hash ^= triggerLimit_.GetHashCode();
      if (hasTriggerChance) hash ^= triggerChance_.GetHashCode();
      if (hasIcon) hash ^= icon_.GetHashCode();
      foreach(global::Sh.Settings.TutorialActionsContainer i in navigation_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      NewsDescription other = obj as NewsDescription;
      if (other == null) return false;
      // Both presence and value must match, so a set id of 0 is not equal to an unset id even
      // though both read as 0.
      if (hasId != other.hasId || (hasId && !id_.Equals(other.id_))) return false;
      if (hasEvent != other.hasEvent || (hasEvent && !event_.Equals(other.event_))) return false;
      if (hasTriggerLimit != other.hasTriggerLimit || (hasTriggerLimit && !triggerLimit_.Equals(other.triggerLimit_))) return false;
      if (hasTriggerChance != other.hasTriggerChance || (hasTriggerChance && !triggerChance_.Equals(other.triggerChance_))) return false;
      if (hasIcon != other.hasIcon || (hasIcon && !icon_.Equals(other.icon_))) return false;
      // Navigation is compared element by element in order, so the same containers in another
      // order are not equal.
      if (navigation_.Count != other.navigation_.Count) return false;
      for(int ix=0; ix < navigation_.Count; ix++)
        if (!navigation_[ix].Equals(other.navigation_[ix])) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      // Prints in field-number order rather than the sorted name order; PrintField is given each
      // field's presence flag together with its value.
      PrintField("id", hasId, id_, writer);
      PrintField("event", hasEvent, event_, writer);
      PrintField("triggerLimit", hasTriggerLimit, triggerLimit_, writer);
      PrintField("triggerChance", hasTriggerChance, triggerChance_, writer);
      PrintField("icon", hasIcon, icon_, writer);
      PrintField("navigation", navigation_, writer);
    }
    
    public static NewsDescription ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload merges the input into a fresh builder and then finishes it with
      // BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static NewsDescription ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static NewsDescription ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static NewsDescription ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static NewsDescription ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static NewsDescription ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static NewsDescription ParseDelimitedFrom(global::System.IO.Stream input) {
      // Delimited parsing reads a length prefix first and then only that many bytes, so several
      // messages can follow each other in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static NewsDescription ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static NewsDescription ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static NewsDescription ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Marks the navigation list read-only so the message's list cannot be changed through
    /// NavigationList. Called for the default instance and by BuildPartial.
    /// </summary>
    private NewsDescription MakeReadOnly() {
      navigation_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder shares prototype until its first change, so making a builder is cheap and never
    /// changes prototype.
    /// </summary>
    public static Builder CreateBuilder(NewsDescription prototype) {
      return new Builder(prototype);
    }
  }
}
