/*
 * Defines immutable protocol buffer lite messages for clan war replies, plus a static class that
 * registers six response types as extensions of BaseResponse under field numbers 702 and 704 to
 * 708. Each message is built either from values passed to its public constructor or by a parsing
 * constructor that reads wire tags from an ICodedInputStream. The parsing stops at the end of
 * input or at an end-group tag. WriteTo and CalcSerializedSize walk the same fields in the same
 * order, so the counted size matches the bytes written. Each message's static constructor reads
 * ClanWarsResponses.Descriptor, so reaching any message class also runs the code that assigns
 * every Cmd extension field.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
#region Messages


  /// <summary>
  /// Reply carrying a clan war state, a version number, a ClanWarMapEditor in the locker field and
  /// an operation result; every field is readonly, so an instance never changes after construction.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarStateResponse : GeneratedMessageLite<ClanWarStateResponse> {

    /// <summary>
    /// Shared empty instance with version 0, SUCCESS and no state or locker; it is returned by
    /// DefaultInstanceForType and passed to the Cmd extension as its message prototype.
    /// </summary>
    private static readonly ClanWarStateResponse defaultInstance = new ClanWarStateResponse(0, ClanWarsOperationResult.SUCCESS, null, null);
    
    /// <summary>
    /// Matches the number 702 given to Cmd in the ClanWarsResponses static constructor.
    /// </summary>
    public const int CmdFieldNumber = 702;
    /// <summary>
    /// Assigned only by the static constructor of ClanWarsResponses; it is null until that
    /// constructor has run.
    /// </summary>
    public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ClanWarStateResponse> Cmd;

    private readonly global::Sh.ServerInteraction.ClanWarState state_;
    private readonly int version_;
    private readonly global::Sh.ServerInteraction.ClanWarMapEditor locker_;
    /// <summary>
    /// The initializer runs before every constructor body, including the parsing one, so a stream
    /// without field 4 leaves the result at SUCCESS, just as a missing field 2 leaves the version
    /// at 0.
    /// </summary>
    private readonly global::Sh.ServerInteraction.ClanWarsOperationResult result_ = global::Sh.ServerInteraction.ClanWarsOperationResult.SUCCESS;
    private ClanWarStateResponse() { }
    public ClanWarStateResponse(int _version, global::Sh.ServerInteraction.ClanWarsOperationResult _result, global::Sh.ServerInteraction.ClanWarState _state, global::Sh.ServerInteraction.ClanWarMapEditor _locker) {
      this.state_ = _state;
      this.version_ = _version;
      this.locker_ = _locker;
      this.result_ = _result;
    }
    /// <summary>
    /// Reads tags until ReadTag reports the end of input; a repeated field overwrites the earlier
    /// value, and a repeated message field replaces the earlier message rather than merging with
    /// it.
    /// </summary>
    public ClanWarStateResponse(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
        uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
				// Tag 0 is never a valid field key, so parsing fails with an exception.
				case 0: {
					throw InvalidProtocolBufferException.InvalidTag();
				}
          default: {
            // An end-group tag ends this message early and leaves the remaining bytes to whoever
            // reads the enclosing group.
            if (WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags this class does not recognize go to the base class, so unknown fields do not
            // stop parsing.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          
          // Each tag is the field number shifted left three bits plus the wire type: 10 is field 1
          // length-delimited, 16 is field 2 varint, 26 is field 3 length-delimited and 32 is field
          // 4 varint.
          case 10: {
            state_ = input.ReadMessage<global::Sh.ServerInteraction.ClanWarState>(global::Sh.ServerInteraction.ClanWarState.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            // Passing a readonly field by out compiles only because this runs inside a
            // constructor.
            input.ReadInt32(out version_);
            break;
          }
          case 26: {
            locker_ = input.ReadMessage<global::Sh.ServerInteraction.ClanWarMapEditor>(global::Sh.ServerInteraction.ClanWarMapEditor.DefaultInstance, extensionRegistry);
            break;
          }
          case 32: {
            input.ReadEnum<global::Sh.ServerInteraction.ClanWarsOperationResult>(ref result_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reading ClanWarsResponses.Descriptor only serves to trigger that class's static constructor,
    /// which assigns Cmd; the comparison result is discarded.
    /// </summary>
    static ClanWarStateResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsResponses.Descriptor, null);
    }

		/// <summary>
		/// Lets code holding any instance, such as DefaultInstance, parse a new message from a
		/// stream through the parsing constructor.
		/// </summary>
		public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
			return new ClanWarStateResponse(input, extensionRegistry);
		}
    public static ClanWarStateResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanWarStateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Presence of the message fields is tracked by null alone; Version and Result have no Has
    /// property because they are always written.
    /// </summary>
    public bool HasState {
      get { return state_ != null; }
    }

    public global::Sh.ServerInteraction.ClanWarState State {
      get { return state_; }
    }
    public int Version {
      get { return version_; }
    }
    
    public bool HasLocker {
      get { return locker_ != null; }
    }

    public global::Sh.ServerInteraction.ClanWarMapEditor Locker {
      get { return locker_; }
    }
    public global::Sh.ServerInteraction.ClanWarsOperationResult Result {
      get { return result_; }
    }

    /// <summary>
    /// Fields go out in ascending field-number order; state and locker are skipped when null, while
    /// version and result are written even when 0 or SUCCESS.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (state_ != null) {
        output.WriteMessage(1, state_);
      }
      output.WriteInt32(2, version_);
      if (locker_ != null) {
        output.WriteMessage(3, locker_);
      }
      output.WriteEnum(4, (int) result_, result_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Must mirror WriteTo field for field; a field added to one but not the other makes
    /// SerializedSize disagree with the bytes actually written.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (state_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, state_);
      }
      // A varint field costs one tag byte plus its varint length, so version 5 counts 2 bytes and
      // version 300 counts 3, while a negative version counts 11 because int32 varints sign-extend
      // to ten bytes.
      size += pb::CodedOutputStream.ComputeInt32Size(2, version_);
      if (locker_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, locker_);
      }
      size += pb::CodedOutputStream.ComputeEnumSize(4, (int) Result);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Two responses are equal when their message fields are both null or equal and their version
    /// and result match; an object of any other type compares unequal.
    /// </summary>
    public override bool Equals(object obj) {
      ClanWarStateResponse other = obj as  ClanWarStateResponse;
      if (other == null)
        return false;
      // Fails when only this side is null, or when this side is set and differs; both null passes.
      if (state_ == null && other.state_ != null || state_ != null && !state_.Equals(other.state_)) return false;
      if (version_ != other.version_) return false;
      if (locker_ == null && other.locker_ != null || locker_ != null && !locker_.Equals(other.locker_)) return false;
      if (result_ != other.result_) return false;
      return true;
    }
    
    /// <summary>
    /// Version and result pass true as the presence flag so they always print, while state and
    /// locker print only when set.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("state", HasState, state_, writer);
      PrintField("version", true, version_, writer);
      PrintField("locker", HasLocker, locker_, writer);
      PrintField("result", true, result_, writer);
    }
  }

  /// <summary>
  /// Same layout and wire format as ClanWarStateResponse, with a ClanWarStateChanges message in
  /// field 1 instead of the state, registered under extension number 704.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarStateChangesResponse : GeneratedMessageLite<ClanWarStateChangesResponse> {

  /// <summary>
  /// Version 0, SUCCESS and null changes and locker; used as the Cmd extension's prototype.
  /// </summary>
  private static readonly ClanWarStateChangesResponse defaultInstance = new ClanWarStateChangesResponse(0, ClanWarsOperationResult.SUCCESS, null, null);
  
  public const int CmdFieldNumber = 704;
  /// <summary>
  /// Null until the static constructor of ClanWarsResponses assigns it.
  /// </summary>
  public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ClanWarStateChangesResponse> Cmd;

  private readonly global::Sh.ServerInteraction.ClanWarStateChanges changes_;
  private readonly int version_;
  private readonly global::Sh.ServerInteraction.ClanWarMapEditor locker_;
  /// <summary>
  /// Like the version, the result keeps its initial value when the stream lacks field 4.
  /// </summary>
  private readonly global::Sh.ServerInteraction.ClanWarsOperationResult result_ = global::Sh.ServerInteraction.ClanWarsOperationResult.SUCCESS;
  private ClanWarStateChangesResponse() { }
  public ClanWarStateChangesResponse(int _version, global::Sh.ServerInteraction.ClanWarsOperationResult _result, global::Sh.ServerInteraction.ClanWarStateChanges _changes, global::Sh.ServerInteraction.ClanWarMapEditor _locker) {
    this.changes_ = _changes;
    this.version_ = _version;
    this.locker_ = _locker;
    this.result_ = _result;
  }
  /// <summary>
  /// Tags 10, 16, 26 and 32 map to fields 1 to 4 exactly as in ClanWarStateResponse; a repeated
  /// changes field replaces the earlier message.
  /// </summary>
  public ClanWarStateChangesResponse(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
        uint tag;
    while (input.ReadTag(out tag)) {
      switch (tag) {
			case 0: {
				throw InvalidProtocolBufferException.InvalidTag();
			}
        default: {
          if (WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        
        case 10: {
          changes_ = input.ReadMessage<global::Sh.ServerInteraction.ClanWarStateChanges>(global::Sh.ServerInteraction.ClanWarStateChanges.DefaultInstance, extensionRegistry);
          break;
        }
        case 16: {
          input.ReadInt32(out version_);
          break;
        }
        case 26: {
          locker_ = input.ReadMessage<global::Sh.ServerInteraction.ClanWarMapEditor>(global::Sh.ServerInteraction.ClanWarMapEditor.DefaultInstance, extensionRegistry);
          break;
        }
        case 32: {
          input.ReadEnum<global::Sh.ServerInteraction.ClanWarsOperationResult>(ref result_);
          break;
        }
      }
    }
    
    input.CheckLastTagZero();
  }
  
  /// <summary>
  /// Touching the descriptor field runs the ClanWarsResponses static constructor so Cmd gets
  /// assigned.
  /// </summary>
  static ClanWarStateChangesResponse() {
    object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsResponses.Descriptor, null);
  }


		public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
			return new ClanWarStateChangesResponse(input, extensionRegistry);
		}
  public static ClanWarStateChangesResponse DefaultInstance {
    get { return defaultInstance; }
  }
  
  public override ClanWarStateChangesResponse DefaultInstanceForType {
    get { return DefaultInstance; }
  }
  
  public bool HasChanges {
    get { return changes_ != null; }
  }

  public global::Sh.ServerInteraction.ClanWarStateChanges Changes {
    get { return changes_; }
  }
  public int Version {
    get { return version_; }
  }
  
  public bool HasLocker {
    get { return locker_ != null; }
  }

  public global::Sh.ServerInteraction.ClanWarMapEditor Locker {
    get { return locker_; }
  }
  public global::Sh.ServerInteraction.ClanWarsOperationResult Result {
    get { return result_; }
  }

  /// <summary>
  /// Changes and locker are written only when non-null; version and result always go out, so even
  /// the default instance serializes to a nonempty message.
  /// </summary>
  public override void WriteTo(pb::ICodedOutputStream output) {
    CalcSerializedSize();
    if (changes_ != null) {
      output.WriteMessage(1, changes_);
    }
    output.WriteInt32(2, version_);
    if (locker_ != null) {
      output.WriteMessage(3, locker_);
    }
    output.WriteEnum(4, (int) result_, result_);
  }
  
  public override int SerializedSize {
    get { return CalcSerializedSize(); }
  }
  /// <summary>
  /// Kept in step with WriteTo so SerializedSize equals the number of bytes written.
  /// </summary>
  private int CalcSerializedSize() {
    int size = 0;
    if (changes_ != null) {
      size += pb::CodedOutputStream.ComputeMessageSize(1, changes_);
    }
    size += pb::CodedOutputStream.ComputeInt32Size(2, version_);
    if (locker_ != null) {
      size += pb::CodedOutputStream.ComputeMessageSize(3, locker_);
    }
    size += pb::CodedOutputStream.ComputeEnumSize(4, (int) Result);
    return size;
  }
  public override int GetHashCode() {
    return 0;
  }
  
  public override bool Equals(object obj) {
    ClanWarStateChangesResponse other = obj as  ClanWarStateChangesResponse;
    if (other == null)
      return false;
    // A null changes field equals only another null one; otherwise ClanWarStateChanges.Equals
    // decides.
    if (changes_ == null && other.changes_ != null || changes_ != null && !changes_.Equals(other.changes_)) return false;
    if (version_ != other.version_) return false;
    if (locker_ == null && other.locker_ != null || locker_ != null && !locker_.Equals(other.locker_)) return false;
    if (result_ != other.result_) return false;
    return true;
  }
  
  /// <summary>
  /// Changes and locker print only when present; version and result always print.
  /// </summary>
  public override void PrintTo(global::System.Text.StringBuilder writer) {
    PrintField("changes", HasChanges, changes_, writer);
    PrintField("version", true, version_, writer);
    PrintField("locker", HasLocker, locker_, writer);
    PrintField("result", true, result_, writer);
  }
}

  /// <summary>
  /// Carries one character id and appears as field 3, the locker, of both state responses; it has
  /// no extension number of its own.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarMapEditor : GeneratedMessageLite<ClanWarMapEditor> {

    /// <summary>
    /// Character id 0; the state responses pass it to ReadMessage as the prototype for their field
    /// 3.
    /// </summary>
    private static readonly ClanWarMapEditor defaultInstance = new ClanWarMapEditor(0);

    private readonly int characterId_;
    private ClanWarMapEditor() { }
    public ClanWarMapEditor(int _characterId) {
      this.characterId_ = _characterId;
    }
    /// <summary>
    /// Only tag 8, field 1 as a varint, is recognized; anything else goes to ParseUnknownField, and
    /// a missing field leaves the id at 0.
    /// </summary>
    public ClanWarMapEditor(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
        uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
				case 0: {
					throw InvalidProtocolBufferException.InvalidTag();
				}
          default: {
            if (WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          
          case 8: {
            input.ReadInt32(out characterId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static ClanWarMapEditor() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsResponses.Descriptor, null);
    }


		public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
			return new ClanWarMapEditor(input, extensionRegistry);
		}
    public static ClanWarMapEditor DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanWarMapEditor DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int CharacterId {
      get { return characterId_; }
    }

    /// <summary>
    /// The id is written even when 0, so every instance, the default included, takes at least two
    /// bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, characterId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;

      // One tag byte plus the varint of the id, for example 2 bytes for id 5 and 3 bytes for id
      // 300.
      size += pb::CodedOutputStream.ComputeInt32Size(1, characterId_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Equality rests on the character id alone.
    /// </summary>
    public override bool Equals(object obj) {
      ClanWarMapEditor other = obj as  ClanWarMapEditor;
      if (other == null)
        return false;
      if (characterId_ != other.characterId_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("characterId", true, characterId_, writer);
    }
  }

  /// <summary>
  /// Reply with an operation result and a ShortClanWarState, registered under extension number 705;
  /// unlike the other responses, the result is field 1 and the state is field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ShortClanWarStateResponse : GeneratedMessageLite<ShortClanWarStateResponse> {

  /// <summary>
  /// SUCCESS with no state.
  /// </summary>
  private static readonly ShortClanWarStateResponse defaultInstance = new ShortClanWarStateResponse(ClanWarsOperationResult.SUCCESS, null);
  
  public const int CmdFieldNumber = 705;
  public static GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ShortClanWarStateResponse> Cmd;

  private readonly global::Sh.ServerInteraction.ClanWarsOperationResult result_ = global::Sh.ServerInteraction.ClanWarsOperationResult.SUCCESS;
  private readonly global::Sh.ServerInteraction.ShortClanWarState state_;
  private ShortClanWarStateResponse() { }
  public ShortClanWarStateResponse(global::Sh.ServerInteraction.ClanWarsOperationResult _result, global::Sh.ServerInteraction.ShortClanWarState _state) {
    this.result_ = _result;
    this.state_ = _state;
  }
  /// <summary>
  /// Tag 8 is field 1 as a varint, the result, and tag 18 is field 2 length-delimited, the state;
  /// the numbering differs from ClanWarStateResponse, so tag constants cannot be copied between the
  /// two.
  /// </summary>
  public ShortClanWarStateResponse(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
        uint tag;
    while (input.ReadTag(out tag)) {
      switch (tag) {
			case 0: {
				throw InvalidProtocolBufferException.InvalidTag();
			}
        default: {
          if (WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        
        case 8: {
          input.ReadEnum<global::Sh.ServerInteraction.ClanWarsOperationResult>(ref result_);
          break;
        }
        case 18: {
          state_ = input.ReadMessage<global::Sh.ServerInteraction.ShortClanWarState>(global::Sh.ServerInteraction.ShortClanWarState.DefaultInstance, extensionRegistry);
          break;
        }
      }
    }
    
    input.CheckLastTagZero();
  }
  
  static ShortClanWarStateResponse() {
    object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsResponses.Descriptor, null);
  }


		public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry) {
			return new ShortClanWarStateResponse(input, extensionRegistry);
		}
  public static ShortClanWarStateResponse DefaultInstance {
    get { return defaultInstance; }
  }
  
  public override ShortClanWarStateResponse DefaultInstanceForType {
    get { return DefaultInstance; }
  }
  
  public global::Sh.ServerInteraction.ClanWarsOperationResult Result {
    get { return result_; }
  }
  
  public bool HasState {
    get { return state_ != null; }
  }

  public global::Sh.ServerInteraction.ShortClanWarState State {
    get { return state_; }
  }

  /// <summary>
  /// The result always comes before the optional state, in field-number order.
  /// </summary>
  public override void WriteTo(pb::ICodedOutputStream output) {
    CalcSerializedSize();
    output.WriteEnum(1, (int) result_, result_);
    if (state_ != null) {
      output.WriteMessage(2, state_);
    }
  }
  
  public override int SerializedSize {
    get { return CalcSerializedSize(); }
  }
  /// <summary>
  /// The enum costs a tag byte plus the varint of its integer value; the state adds its
  /// length-prefixed size only when present.
  /// </summary>
  private int CalcSerializedSize() {
    int size = 0;
    size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
    if (state_ != null) {
      size += pb::CodedOutputStream.ComputeMessageSize(2, state_);
    }
    return size;
  }
  public override int GetHashCode() {
    return 0;
  }
  
  public override bool Equals(object obj) {
    ShortClanWarStateResponse other = obj as  ShortClanWarStateResponse;
    if (other == null)
      return false;
    if (result_ != other.result_) return false;
    // A null state matches only a null one; otherwise ShortClanWarState.Equals decides.
    if (state_ == null && other.state_ != null || state_ != null && !state_.Equals(other.state_)) return false;
    return true;
  }
  
  public override void PrintTo(global::System.Text.StringBuilder writer) {
    PrintField("result", true, result_, writer);
    PrintField("state", HasState, state_, writer);
  }
}


#endregion
  
  /// <summary>
  /// Holds the extension definitions that let each response travel inside a BaseResponse, keyed by
  /// field numbers 702 and 704 to 708.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ClanWarsResponses {
    #region Static variables
    /// <summary>
    /// Always null; the message classes read it only to force this class's static constructor to
    /// run.
    /// </summary>
    internal readonly static object Descriptor;
		static ClanWarsResponses () {
      Descriptor = null;
      // Each extension gets its full name, BaseResponse as the containing type, a null default
      // value, the message prototype, no enum map, its field number and FieldType.Message.
      ClanWarStateResponse.Cmd = new GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ClanWarStateResponse>("Sh.ServerInteraction.ClanWarStateResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.ClanWarStateResponse) null, global::Sh.ServerInteraction.ClanWarStateResponse.DefaultInstance, (IEnumLiteMap) null, 702, FieldType.Message);
      ClanWarStateChangesResponse.Cmd = new GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ClanWarStateChangesResponse>("Sh.ServerInteraction.ClanWarStateChangesResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.ClanWarStateChangesResponse) null, global::Sh.ServerInteraction.ClanWarStateChangesResponse.DefaultInstance, (IEnumLiteMap) null, 704, FieldType.Message);
      ShortClanWarStateResponse.Cmd = new GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ShortClanWarStateResponse>("Sh.ServerInteraction.ShortClanWarStateResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.ShortClanWarStateResponse) null, global::Sh.ServerInteraction.ShortClanWarStateResponse.DefaultInstance, (IEnumLiteMap) null, 705, FieldType.Message);
      // The top, squad-units-in-point and history responses are set up the same way with numbers
      // 706, 707 and 708.
      ClanWarTopResponse.Cmd = new GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ClanWarTopResponse>("Sh.ServerInteraction.ClanWarTopResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.ClanWarTopResponse) null, global::Sh.ServerInteraction.ClanWarTopResponse.DefaultInstance, (IEnumLiteMap) null, 706, FieldType.Message);
      ClanWarSquadUnitsInPointResponse.Cmd = new GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse>("Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse) null, global::Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse.DefaultInstance, (IEnumLiteMap) null, 707, FieldType.Message);
      ClanWarsHistoryResponse.Cmd = new GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ClanWarsHistoryResponse>("Sh.ServerInteraction.ClanWarsHistoryResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, (global::Sh.ServerInteraction.ClanWarsHistoryResponse) null, global::Sh.ServerInteraction.ClanWarsHistoryResponse.DefaultInstance, (IEnumLiteMap) null, 708, FieldType.Message);
		}
    #endregion
    
    /// <summary>
    /// Adds all six extensions to the registry; a registry filled this way lets parsing turn
    /// BaseResponse fields 702 and 704 to 708 into typed messages instead of unknown fields, and
    /// calling this method first runs the static constructor, so no Cmd is null when added.
    /// </summary>
    public static void RegisterAllExtensions(ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.ClanWarStateResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.ClanWarStateChangesResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.ShortClanWarStateResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.ClanWarTopResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.ClanWarSquadUnitsInPointResponse.Cmd);
      registry.Add(global::Sh.ServerInteraction.ClanWarsHistoryResponse.Cmd);
    }
  }
  
}
