/*
 * Carries a single id and is registered through the static Ext as extension field 105 of Trigger
 * messages, so a Trigger can hold one of these. The id is read, written and sized as varint field
 * 1, like the other settings messages.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class TriggerSeasonEventStarted : pb::GeneratedMessageLite<TriggerSeasonEventStarted> {
  private static readonly TriggerSeasonEventStarted defaultInstance;
  
  private TriggerSeasonEventStarted() { }
  
  private readonly int id_;

  static TriggerSeasonEventStarted() {
    defaultInstance = new TriggerSeasonEventStarted(0);
    // Unlike the season settings messages, this touches the Trigger descriptor, running that
    // class's static setup first.
    object.ReferenceEquals(global::Sh.Settings.Proto.Trigger.Descriptor, null);
      // Ext is built after defaultInstance because it takes DefaultInstance as its prototype; in
      // the reverse order it would receive null.
      Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Trigger, global::Sh.Settings.TriggerSeasonEventStarted>("Sh.Settings.TriggerSeasonEventStarted.ext", global::Sh.Settings.Trigger.DefaultInstance, null, global::Sh.Settings.TriggerSeasonEventStarted.DefaultInstance, null, ExtFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
  }

  public override bool Equals(object obj) {
    TriggerSeasonEventStarted other = obj as TriggerSeasonEventStarted;
    if (other == null) return false;
    if (id_ != other.id_) return false;
    return true;
  }
  
  public override int GetHashCode() {
    return 0;
  }

  #region Extension registration
  /// <summary>
  /// Extension field numbers must be unique among Trigger's extensions, so this number identifies
  /// the extension on the wire.
  /// </summary>
  public const int ExtFieldNumber = 105;
	public static pb::GeneratedExtensionLite<Trigger, TriggerSeasonEventStarted> Ext;
  #endregion
  #region Parsing Constructor
  public TriggerSeasonEventStarted(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
        // Tag 8 is field 1 as a varint. A later tag 8 overwrites an earlier one, and any other
        // nonzero tag goes to ParseUnknownField.
        case 8: {
          input.ReadInt32(out id_);
          break;
        }
      }
    }
    
    input.CheckLastTagZero();
  }
  public override pb::IMessageLite Create(pb::ICodedInputStream input,
      pb::ExtensionRegistry extensionRegistry) {
    return new TriggerSeasonEventStarted(input, extensionRegistry);
  }
  #endregion
  public TriggerSeasonEventStarted(int _id){
    id_=_id;
  }
  public static TriggerSeasonEventStarted DefaultInstance {
    get { return defaultInstance; }
  }
  
  public override TriggerSeasonEventStarted DefaultInstanceForType {
    get { return DefaultInstance; }
  }
  
  
  public int Id {
    get { return id_; }
  }
  
  public override void WriteTo(pb::ICodedOutputStream output) {
    CalcSerializedSize();
    output.WriteInt32(1, id_);
  }
  public override int SerializedSize {
    get { return CalcSerializedSize(); }
  }
  /// <summary>
  /// id is counted even when 0: id 0 costs 2 bytes, one tag byte and one varint byte, matching what
  /// WriteTo emits.
  /// </summary>
  private int CalcSerializedSize() {
    int size = 0;
    size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
    return size;
  }
  #region Printing
  
  public override void PrintTo(global::System.Text.StringBuilder writer) {
    PrintField("id", true, id_, writer);
  }
  #endregion
}
}
