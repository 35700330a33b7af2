/*
 * Three read-only protobuf-lite response messages, each built either from explicit values or by
 * parsing an ICodedInputStream with a switch on wire tags, and serialized back by WriteTo. Each
 * message exposes a CmdFieldNumber (124, 125, 126) and a static Cmd extension handle that ties it
 * to BaseResponse. Fields are readonly and set only inside constructors. Scalar fields track
 * presence with separate has-flags, message fields count as absent when null, and the integer list
 * is never null after construction. Each static constructor reads SystemResponses.Descriptor; only
 * the side effect of touching that type matters, and the comparison result is thrown away.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;    
namespace Sh.ServerInteraction {
  #region Messages
  /// <summary>
  ///  SendPresentResult = 124;
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SendPresentResultResponse : pb::GeneratedMessageLite<SendPresentResultResponse> {
    /// <summary>
    /// Built with (bool?)false rather than null, so the shared default reports HasSuccess and
    /// HasUnAvailableGroup as true, both with the value false, and holds an empty presents list.
    /// </summary>
    private static readonly SendPresentResultResponse defaultInstance = new SendPresentResultResponse((bool?)false, (scg::IList<int>)null, (bool?)false);

    #region Constructors

    /// <summary>
    /// A null nullable bool leaves that field absent, and its has-flag stays false. A non-null
    /// value, even false, marks the field present.
    /// </summary>
    public SendPresentResultResponse(bool? _success, scg::IList<int> _unAvailablePresents, bool? _unAvailableGroup) {
      if (_success != null) {
        success_ = _success.Value;
        hasSuccess = true;
      }
      // A null list becomes the shared cached empty collection, which keeps
      // UnAvailablePresentsList and the Count checks from ever meeting null. A non-null list is
      // wrapped in a ReadOnlyCollection, which is a view over the caller's list, not a copy.
      unAvailablePresents_ = _unAvailablePresents == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<int>(_unAvailablePresents);
      if (_unAvailableGroup != null) {
        unAvailableGroup_ = _unAvailableGroup.Value;
        hasUnAvailableGroup = true;
      }
    }
    /// <summary>
    /// Reads tags until ReadTag returns false at the end of input. Each tag is (fieldNumber
    /// &lt;&lt; 3) | wireType: for example, 8 = field 1 varint, 16 = field 2 varint, 18 = field 2
    /// length-delimited, and 24 = field 3 varint.
    /// </summary>
    public SendPresentResultResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
        case 0: {
          // Field number 0 is never valid in protobuf, so a zero tag means the input is corrupt.
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag ends this message when it is embedded as a group, so parsing stops
          // here and does not run the empty-list fill below.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
            
          } else {
            // Unrecognized field numbers go to ParseUnknownField, so input from a sender with
            // extra fields still parses.
            ParseUnknownField(input, extensionRegistry, tag);
          }
          break;
        }
        case 8: {
          // ReadBool's return value becomes the presence flag, so a field counts as present only
          // if its value was actually read.
          hasSuccess = input.ReadBool(out success_);
          break;
        }
        // Accepts field 2 both packed (tag 18) and as single varints (tag 16). The returned array
        // replaces the field, so a later occurrence of tag 16 or 18 overwrites an earlier one.
        case 18:
        case 16: {
          unAvailablePresents_ = input.ReadInt32Array(tag);
          break;
        }
        case 24: {
          hasUnAvailableGroup = input.ReadBool(out unAvailableGroup_);
          break;
        }
      }
    }

    // Input without field 2 would leave the list null. It gets the cached empty collection
    // instead, keeping the non-null rule that UnAvailablePresentsNullOrEmpty and
    // CalcSerializedSize rely on.
    if (unAvailablePresents_ == null) {
      unAvailablePresents_ = pb::ReadOnlyCollectionsCache.Get<int>();
    }

    input.CheckLastTagZero();
    }
    /// <summary>
    /// Reading SystemResponses.Descriptor forces that type's static initialization. This type's own
    /// static field initializer has already run by then, so DefaultInstance is ready if that
    /// initialization reads it.
    /// </summary>
    static SendPresentResultResponse() { 
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null); 
    }

    #endregion Constructors
    #region pb::IMessageLite Members

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SendPresentResultResponse(input, extensionRegistry);
    }

    public static SendPresentResultResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override SendPresentResultResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #endregion

    #region Fields
    #region success
    /// <summary>
    /// Extension number 124 under which this message sits inside a BaseResponse.
    /// </summary>
    public const int CmdFieldNumber = 124;
    /// <summary>
    /// Static handle for extension 124 on BaseResponse. It stays null until some other code assigns
    /// it.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.SendPresentResultResponse> Cmd;
    public const int SuccessFieldNumber = 1;
    /// <summary>
    /// A bool alone cannot tell false apart from absent, so this flag records whether success was
    /// set or read.
    /// </summary>
    private readonly bool hasSuccess;
    private readonly bool success_;
    public bool HasSuccess {
      get { return hasSuccess; }
    }
    public bool Success {
      get { return success_; }
    }
    #endregion

    #region unAvailablePresents_

    public const int UnAvailablePresentsFieldNumber = 2;
    /// <summary>
    /// Never null after either constructor: it holds the cached empty collection or a wrapped list.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<int> unAvailablePresents_;

    /// <summary>
    /// Checks only Count, because the constructors guarantee the collection exists.
    /// </summary>
    public bool UnAvailablePresentsNullOrEmpty {
      get { return unAvailablePresents_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<int> UnAvailablePresentsList {
      get { return unAvailablePresents_; }
    }
    #endregion

    #region unAvailableGroup
    public const int UnAvailableGroupFieldNumber = 3;
    private readonly bool hasUnAvailableGroup;
    private readonly bool unAvailableGroup_;
    public bool HasUnAvailableGroup {
      get { return hasUnAvailableGroup; }
    }
    public bool UnAvailableGroup {
      get { return unAvailableGroup_; }
    }
    #endregion

    #endregion
    
    #region Methods

    /// <summary>
    /// Writes fields in number order (1, 2, 3) and skips absent scalars and an empty list.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasSuccess) {
        output.WriteBool(1, success_);
      }
      if (unAvailablePresents_ != null && unAvailablePresents_.Count > 0) {
        output.WriteInt32Array(2, unAvailablePresents_);
      }
      if (hasUnAvailableGroup) {
        output.WriteBool(3, unAvailableGroup_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Sums the encoded sizes of the fields WriteTo would write, using the same presence rules.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      // A bool field costs a one-byte tag plus a one-byte value, so ComputeBoolSize(1, x) is 2.
      if (hasSuccess) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, success_);
      }
      { 
        // Varint bytes of every element plus one tag byte per element. For example, [1, 300] gives
        // 1 + 2 = 3 data bytes plus 2 tag bytes, for 5 bytes in total.
        int dataSize = 0;
        foreach (int element in UnAvailablePresentsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += unAvailablePresents_.Count;
      }
      if (hasUnAvailableGroup) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, unAvailableGroup_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares value by value, not by reference.
    /// </summary>
    public override bool Equals(object obj) {
      SendPresentResultResponse other = obj as SendPresentResultResponse;
      if (other == null) return false;
      // Mismatched presence makes the two messages unequal. Values are compared only when both
      // have the field set.
      if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
      // The same collection instance, such as the shared empty one, skips the loop. Otherwise
      // lengths are compared first, then elements position by position, so [1, 2] and [2, 1] are
      // unequal.
      if (unAvailablePresents_ != other.unAvailablePresents_) {
        if(unAvailablePresents_.Count != other.unAvailablePresents_.Count) return false;
        for(int ix=0; ix < unAvailablePresents_.Count; ix++) {
          if(unAvailablePresents_[ix] != other.unAvailablePresents_[ix]) return false;
        }
      }
      if (hasUnAvailableGroup != other.hasUnAvailableGroup || (hasUnAvailableGroup && !unAvailableGroup_.Equals(other.unAvailableGroup_))) return false;
      return true;
    }

    /// <summary>
    /// Passes each scalar's presence flag with its value. The list is passed without a flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("success", hasSuccess, success_, writer);
      PrintField("unAvailablePresents", unAvailablePresents_, writer);
      PrintField("unAvailableGroup", hasUnAvailableGroup, unAvailableGroup_, writer);
    }
    #endregion
    
  }
  /// <summary>
  ///  PresentsState = 125;
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PresentsStateResponse : pb::GeneratedMessageLite<PresentsStateResponse> {
    /// <summary>
    /// The shared default holds no PresentData, so Presents is null on it.
    /// </summary>
    private static readonly PresentsStateResponse defaultInstance = new PresentsStateResponse((global::Sh.ServerInteraction.PlayerProfileData.Types.PresentData) null);

    #region Constructors
    private PresentsStateResponse() { }

    /// <summary>
    /// Stores the given reference as it is. Null means the field is absent.
    /// </summary>
    public PresentsStateResponse(global::Sh.ServerInteraction.PlayerProfileData.Types.PresentData _presents) {
      presents_ = _presents;
    }
    public PresentsStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            
          } else {
            ParseUnknownField(input, extensionRegistry, tag);
          }
          break;
        }
        // Tag 10 is field 1 length-delimited. ReadMessage uses PresentData's default instance as
        // the prototype to build a nested message, and a repeated field 1 replaces the earlier
        // one.
        case 10: {
          presents_ = input.ReadMessage(global::Sh.ServerInteraction.PlayerProfileData.Types.PresentData.DefaultInstance, extensionRegistry);
          break;
        }
      }
    }

    input.CheckLastTagZero();
    }
    static PresentsStateResponse() { 
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null); 
    }

    #endregion Constructors
    #region pb::IMessageLite Members

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PresentsStateResponse(input, extensionRegistry);
    }

    public static PresentsStateResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override PresentsStateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #endregion

    #region Fields
    #region presents
    public const int CmdFieldNumber = 125;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.PresentsStateResponse> Cmd;
    public const int PresentsFieldNumber = 1;
    private readonly global::Sh.ServerInteraction.PlayerProfileData.Types.PresentData presents_;
    public global::Sh.ServerInteraction.PlayerProfileData.Types.PresentData Presents {
      get { return presents_; }
    }
    #endregion

    #endregion
    
    #region Methods

    /// <summary>
    /// A null presents writes nothing, so an empty response encodes to zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (presents_ != null) {
        output.WriteMessage(1, presents_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// ComputeMessageSize covers the tag, the length prefix and the nested message bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (presents_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, presents_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      PresentsStateResponse other = obj as PresentsStateResponse;
      if (other == null) return false;
      // Two null values count as equal. A null on only one side makes the messages unequal.
      // Otherwise the comparison uses PresentData.Equals.
      if (presents_ == null) {
        if (other.presents_ != null) return false;
      } else if (!presents_.Equals(other.presents_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Always passes true as the presence flag, even when presents_ is null.
      PrintField("presents", true, presents_, writer);
    }
    #endregion
    
  }
  /// <summary>
  ///  AdsState = 126;
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AdsStateResponse : pb::GeneratedMessageLite<AdsStateResponse> {
    /// <summary>
    /// The shared default holds no AdsState, so State is null on it and serializes to nothing.
    /// </summary>
    private static readonly AdsStateResponse defaultInstance = new AdsStateResponse((global::Sh.ServerInteraction.AdsState) null);

    #region Constructors
    private AdsStateResponse() { }

    /// <summary>
    /// Null means the state field is absent, which WriteTo and CalcSerializedSize both respect.
    /// </summary>
    public AdsStateResponse(global::Sh.ServerInteraction.AdsState _state) {
      state_ = _state;
    }
    public AdsStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            
          } else {
            ParseUnknownField(input, extensionRegistry, tag);
          }
          break;
        }
        // Tag 10 = field 1 length-delimited. The nested AdsState is built from its default
        // instance prototype, and a later occurrence overwrites an earlier one.
        case 10: {
          state_ = input.ReadMessage(global::Sh.ServerInteraction.AdsState.DefaultInstance, extensionRegistry);
          break;
        }
      }
    }

    input.CheckLastTagZero();
    }
    static AdsStateResponse() { 
      object.ReferenceEquals(global::Sh.ServerInteraction.SystemResponses.Descriptor, null); 
    }

    #endregion Constructors
    #region pb::IMessageLite Members

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AdsStateResponse(input, extensionRegistry);
    }

    public static AdsStateResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override AdsStateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #endregion

    #region Fields
    #region state
    public const int CmdFieldNumber = 126;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.AdsStateResponse> Cmd;
    public const int StateFieldNumber = 1;
    private readonly global::Sh.ServerInteraction.AdsState state_;
    public global::Sh.ServerInteraction.AdsState State {
      get { return state_; }
    }
    #endregion

    #endregion
    
    #region Methods

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 is written only when the state exists.
      if (state_ != null) {
        output.WriteMessage(1, state_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (state_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, state_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Nulls are handled on both sides before AdsState.Equals is called, so a null state_ never
    /// receives a method call.
    /// </summary>
    public override bool Equals(object obj) {
      AdsStateResponse other = obj as AdsStateResponse;
      if (other == null) return false;
      if (state_ == null) {
        if (other.state_ != null) return false;
      } else if (!state_.Equals(other.state_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("state", true, state_, writer);
    }
    #endregion
    
  }

  #endregion
}
