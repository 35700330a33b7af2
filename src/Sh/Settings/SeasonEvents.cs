/*
 * Holds the list of season event definitions and, nested under Types, the SeasonEvent message. A
 * SeasonEvent carries an id, four texts, zone settings, a minimum throne room grade and an
 * optional current flag. Both are immutable protocol buffers messages: each is made from values or
 * parsed from a stream, compares field by field in Equals, and writes and sizes its fields in the
 * same order. Nested messages are read against their DefaultInstance, and SeasonZoneSettings leads
 * on to PointSettings and FoodPrices. RestrictionActiveSeasonEvent matches a SeasonEvent's Id
 * against its own configured id.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.Settings {
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class SeasonEvents : pb::GeneratedMessageLite<SeasonEvents> {
  private static readonly SeasonEvents defaultInstance;
  
  /// <summary>
  /// This field is non-null once any constructor finishes, because null input and streams without
  /// field 1 both end at the shared empty collection. EventsNullOrEmpty relies on that.
  /// </summary>
  private readonly sco::ReadOnlyCollection<global::Sh.Settings.SeasonEvents.Types.SeasonEvent> events_;

  public SeasonEvents(scg::IList<global::Sh.Settings.SeasonEvents.Types.SeasonEvent> _events) {
    events_ = _events == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SeasonEvents.Types.SeasonEvent>() : new sco::ReadOnlyCollection<global::Sh.Settings.SeasonEvents.Types.SeasonEvent>(_events);
  }

  static SeasonEvents() {
    defaultInstance = new SeasonEvents(null);
    // Reading this Descriptor triggers its class's static setup first; the comparison's result
    // goes unused.
    object.ReferenceEquals(global::Sh.Settings.Proto.SeasonEvents.Descriptor, null);
  }

  public override bool Equals(object obj) {
    SeasonEvents other = obj as SeasonEvents;
    if (other == null) return false;
    // Identical references skip the loop. Otherwise the lists need equal counts and pairwise equal
    // events in the same order.
    if (events_ != other.events_) {
      if (events_.Count != other.events_.Count) return false;
      for (int i = 0; i < events_.Count; i++) {
        if (!events_[i].Equals(other.events_[i])) return false;
      }
    }
    return true;
  }
  
  public override int GetHashCode() {
    return 0;
  }

  #region Parsing Constructor
  public SeasonEvents(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        // Tag 10 is field 1, length-delimited (1*8+2). Each occurrence replaces events_ with what
        // ReadMessageArray returns, read against SeasonEvent.DefaultInstance.
        case 10: {
          events_ = input.ReadMessageArray<global::Sh.Settings.SeasonEvents.Types.SeasonEvent>(tag, global::Sh.Settings.SeasonEvents.Types.SeasonEvent.DefaultInstance, extensionRegistry);
          break;
        }
      }
    }
    
    // This constructor starts with events_ null, so a stream with no field 1, such as an empty
    // one, gets the shared empty collection here.
    if (events_ == null) {
      events_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SeasonEvents.Types.SeasonEvent>();
    }
    input.CheckLastTagZero();
  }
  public override pb::IMessageLite Create(pb::ICodedInputStream input,
      pb::ExtensionRegistry extensionRegistry) {
    return new SeasonEvents(input, extensionRegistry);
  }
  #endregion
  public static SeasonEvents DefaultInstance {
    get { return defaultInstance; }
  }
  
  public override SeasonEvents DefaultInstanceForType {
    get { return DefaultInstance; }
  }
  
  public bool EventsNullOrEmpty {
    get { return events_.Count == 0; }
  }
  public sco::ReadOnlyCollection<global::Sh.Settings.SeasonEvents.Types.SeasonEvent> EventsList {
    get { return events_; }
  }
  
  public override void WriteTo(pb::ICodedOutputStream output) {
    CalcSerializedSize();
    // An empty list writes nothing, so an empty SeasonEvents serializes to zero bytes, as
    // CalcSerializedSize also reports.
    if (events_ != null && events_.Count > 0) {
      output.WriteMessageArray<global::Sh.Settings.SeasonEvents.Types.SeasonEvent>(1, events_);
    }
  }
  public override int SerializedSize {
    get { return CalcSerializedSize(); }
  }
  private int CalcSerializedSize() {
    int size = 0;
    if (events_ != null) {
      foreach (Sh.Settings.SeasonEvents.Types.SeasonEvent element in events_) {
        // Each event adds a tag byte, a varint length and the event's own size.
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
    }
    return size;
  }
  #region Printing
  
  public override void PrintTo(global::System.Text.StringBuilder writer) {
    PrintField("events", events_, writer);
  }
  #endregion
  
  #region Nested types
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class Types {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class SeasonEvent : pb::GeneratedMessageLite<SeasonEvent> {
      private static readonly SeasonEvent defaultInstance;
      
      private SeasonEvent() { }
      
      private readonly int id_;
      private readonly string name_;
      private readonly string description_;
      private readonly string iconName_;
      private readonly string bannerName_;
      private readonly global::Sh.Settings.SeasonZoneSettings zoneSettings_;
      private readonly int minThroneRoomGrade_;
      /// <summary>
      /// hasCurrent records whether current_ was given, since current_ alone cannot tell false from
      /// unset. Current returns false in both cases.
      /// </summary>
      private readonly bool hasCurrent;
      private readonly bool current_;

      static SeasonEvent() {
        // The default event has id 0, null strings and zone settings, and grade 0. Passing null
        // for the bool? leaves hasCurrent false.
        defaultInstance = new SeasonEvent(0, null, null, null, null, null, 0, false);
        object.ReferenceEquals(global::Sh.Settings.Proto.SeasonEvents.Descriptor, null);
      }

      public override bool Equals(object obj) {
        SeasonEvent other = obj as SeasonEvent;
        if (other == null) return false;
        if (id_ != other.id_) return false;
        // String != compares contents, and two null strings count as equal.
        if (name_ != other.name_) return false;
        if (description_ != other.description_) return false;
        if (iconName_ != other.iconName_) return false;
        if (bannerName_ != other.bannerName_) return false;
        // Both null passes. Null against non-null fails either way: a non-null zoneSettings_ given
        // null goes to SeasonZoneSettings.Equals, whose as-cast yields null and returns false.
        if (zoneSettings_ == null && other.zoneSettings_ != null
          || zoneSettings_ != null && !zoneSettings_.Equals(other.zoneSettings_)) { return false; }
        if (minThroneRoomGrade_ != other.minThroneRoomGrade_) return false;
        // The flags must agree, and current_ only counts when both are set, so two unset events
        // match regardless of current_.
        if (hasCurrent != other.hasCurrent
          || hasCurrent && !current_.Equals(other.current_)) { return false; }
        return true;
      }
      
      public override int GetHashCode() {
        return 0;
      }

      #region Parsing Constructor
      public SeasonEvent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while (input.ReadTag(out tag)) {
          // Tags 8 to 64 are fields 1 to 8 as number*8+wiretype. Tags 8, 56 and 64 are varints
          // (id, minThroneRoomGrade, current), and 18 to 50 are length-delimited (name,
          // description, iconName, bannerName, zoneSettings); for example, 42 = 5*8+2 is
          // bannerName. A field seen twice keeps its last value, including zoneSettings.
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
              input.ReadString(out name_);
              break;
            }
            case 26: {
              input.ReadString(out description_);
              break;
            }
            case 34: {
              input.ReadString(out iconName_);
              break;
            }
            case 42: {
              input.ReadString(out bannerName_);
              break;
            }
            case 50: {
              zoneSettings_ = input.ReadMessage<global::Sh.Settings.SeasonZoneSettings>(global::Sh.Settings.SeasonZoneSettings.DefaultInstance, extensionRegistry);
              break;
            }
            case 56: {
              input.ReadInt32(out minThroneRoomGrade_);
              break;
            }
            case 64: {
              // hasCurrent takes the value ReadBool returns, so an event whose stream has no tag
              // 64 stays unset.
              hasCurrent = input.ReadBool(out current_);
              break;
            }
          }
        }
        
        input.CheckLastTagZero();
      }
      public override pb::IMessageLite Create(pb::ICodedInputStream input,
          pb::ExtensionRegistry extensionRegistry) {
        return new SeasonEvent(input, extensionRegistry);
      }
      #endregion
	  /// <summary>
	  /// Only a non-null _current sets hasCurrent. Passing null keeps current_ false and leaves
	  /// field 8 out of both WriteTo and the size.
	  /// </summary>
	  public SeasonEvent(int _id,string _name,string _description,string _iconName,string _bannerName,global::Sh.Settings.SeasonZoneSettings _zoneSettings,int _minThroneRoomGrade,bool? _current){
			id_=_id;
			name_=_name;
			description_=_description;
			iconName_=_iconName;
			bannerName_=_bannerName;
			zoneSettings_=_zoneSettings;
			minThroneRoomGrade_=_minThroneRoomGrade;
			if(_current!=null){current_ = _current.Value;hasCurrent=true;}
	}
      public static SeasonEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override SeasonEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      
      public int Id {
        get { return id_; }
      }
      
      public string Name {
        get { return name_; }
      }
      
      public string Description {
        get { return description_; }
      }
      
      public string IconName {
        get { return iconName_; }
      }
      
      public string BannerName {
        get { return bannerName_; }
      }
      
      public global::Sh.Settings.SeasonZoneSettings ZoneSettings {
        get { return zoneSettings_; }
      }
      
      public int MinThroneRoomGrade {
        get { return minThroneRoomGrade_; }
      }
      
      public bool HasCurrent {
        get { return hasCurrent; }
      }
      public bool Current {
        get { return current_; }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        // id, the four strings and minThroneRoomGrade are written every time. zoneSettings is
        // written only when non-null, and current only when hasCurrent is set.
        output.WriteInt32(1, id_);
        output.WriteString(2, name_);
        output.WriteString(3, description_);
        output.WriteString(4, iconName_);
        output.WriteString(5, bannerName_);
        if (zoneSettings_ != null) {
          output.WriteMessage(6, zoneSettings_);
        }
        output.WriteInt32(7, minThroneRoomGrade_);
        if (hasCurrent) {
          output.WriteBool(8, current_);
        }
      }
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// Mirrors WriteTo field for field. For example, id 7 costs 2 bytes, a name "abc" costs 1+1+3
      /// = 5, and a set current adds 2 (tag 64 and one byte).
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
        size += pb::CodedOutputStream.ComputeStringSize(2, name_);
        size += pb::CodedOutputStream.ComputeStringSize(3, description_);
        size += pb::CodedOutputStream.ComputeStringSize(4, iconName_);
        size += pb::CodedOutputStream.ComputeStringSize(5, bannerName_);
        if (zoneSettings_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, zoneSettings_);
        }
        size += pb::CodedOutputStream.ComputeInt32Size(7, minThroneRoomGrade_);
        if (hasCurrent) {
          size += pb::CodedOutputStream.ComputeBoolSize(8, current_);
        }
        return size;
      }
      #region Printing
      
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("id", true, id_, writer);
        PrintField("name", true, name_, writer);
        PrintField("description", true, description_, writer);
        PrintField("iconName", true, iconName_, writer);
        PrintField("bannerName", true, bannerName_, writer);
        PrintField("zoneSettings", true, zoneSettings_, writer);
        PrintField("minThroneRoomGrade", true, minThroneRoomGrade_, writer);
        // current is the only field whose second argument is its hasCurrent flag rather than true.
        PrintField("current", hasCurrent, current_, writer);
      }
      #endregion
    }

  }
  #endregion
  
}
}
