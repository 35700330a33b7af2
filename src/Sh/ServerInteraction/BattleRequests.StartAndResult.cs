/*
 * Defines three immutable protobuf-lite messages that the client sends as battle commands: a
 * travel point, a battle result and a tutorial battle start. Each carries a single field with
 * field number 1, and each is attached to BaseRequest as an extension whose number is given by its
 * CmdFieldNumber. A message is built either from its value directly or by parsing a coded input
 * stream in its stream constructor, which Create forwards to. It is written back out through
 * WriteTo and SerializedSize, which share one size routine. Each class's static constructor reads
 * BattleRequests.Descriptor before the class is first used.
 */
#pragma warning disable 1591, 0612, 3021
//
// This code was generated from BattleRequests.proto
//
// Changes to this file may cause incorrect behaviour and will be lost if
// the code is regenerated.

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System;
namespace Sh.ServerInteraction {
  
  #region Messages

  /// <summary>
  /// Wraps one int point id; once constructed, the value cannot be changed.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TravelPointRequest : pb::GeneratedMessageLite<TravelPointRequest> {
    /// <summary>
    /// The default instance holds point id 0. Because the int field is always written, even this
    /// instance serializes to 2 bytes, not 0.
    /// </summary>
    private static readonly TravelPointRequest defaultInstance = new TravelPointRequest(0);
    /// <summary>
    /// Reading Descriptor runs BattleRequests' static initialization before this type is used; the
    /// ReferenceEquals result is discarded.
    /// </summary>
    static TravelPointRequest() { object.ReferenceEquals(global::Sh.ServerInteraction.BattleRequests.Descriptor, null); }
    
    private TravelPointRequest() { }
    
    /// <summary>
    /// The extension number for this message inside a BaseRequest; 403 and 404 are used by the
    /// other two messages.
    /// </summary>
    public const int CmdFieldNumber = 402;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.TravelPointRequest> Cmd;
    
    private readonly int pointId_;

    public TravelPointRequest(int _pointId) {
      pointId_ = _pointId;
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { 
      return new TravelPointRequest(input, extensionRegistry);
    }

    /// <summary>
    /// Reads tags until the stream reports its end; the field starts at 0 if tag 8 never appears.
    /// </summary>
    public TravelPointRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag is never valid in the protobuf wire format, so it aborts parsing.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was nested as a group, so parsing stops here and
            // returns whatever has been read so far.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            
            // Unknown fields are passed to the base class rather than dropped, so newer senders do
            // not break parsing.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 with varint wire type: (1 << 3) | 0. If the field appears twice, the
          // later value overwrites the earlier one.
          case 8: {
            input.ReadInt32(out pointId_);
            
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public static TravelPointRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TravelPointRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int PointId {
      get { return pointId_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, pointId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Field 1 is counted unconditionally, so the size is at least 2. Point id 5 gives 1 tag byte
    /// plus 1 value byte, so 2; 300 needs a 2-byte varint, so 3. Negative values take the 10-byte
    /// int32 varint, so 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);

      return size;

    }
    /// <summary>
    /// Every instance hashes to 0, so equal instances always share a hash, and hash lookups fall
    /// back to Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      TravelPointRequest other = obj as TravelPointRequest;
      if (other == null) return false;
      if(pointId_ != other.pointId_) return false;

      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, pointId_, writer);

    }
  }
  
  /// <summary>
  /// Wraps one nested ClientBattleResult message, which may be null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleResultRequest : pb::GeneratedMessageLite<BattleResultRequest> {
    /// <summary>
    /// The default instance has a null result, so it writes nothing and its size is 0.
    /// </summary>
    private static readonly BattleResultRequest defaultInstance = new BattleResultRequest(null);
    static BattleResultRequest() { object.ReferenceEquals(global::Sh.ServerInteraction.BattleRequests.Descriptor, null); }
    
    private BattleResultRequest() { }
    
    public const int CmdFieldNumber = 403;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BattleResultRequest> Cmd;
    
    private readonly global::Sh.ServerInteraction.ClientBattleResult battleResult_;

    public BattleResultRequest(global::Sh.ServerInteraction.ClientBattleResult _battleResult) {
      battleResult_ = _battleResult;
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { 
      return new BattleResultRequest(input, extensionRegistry);
    }

    public BattleResultRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 10 is field 1 with length-delimited wire type: (1 << 3) | 2.
          case 10: {
            // The nested message is read using ClientBattleResult's default instance as its
            // prototype. A repeated field 1 replaces the earlier result instead of merging into
            // it.
            battleResult_ = input.ReadMessage<global::Sh.ServerInteraction.ClientBattleResult>(global::Sh.ServerInteraction.ClientBattleResult.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public static BattleResultRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BattleResultRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.ServerInteraction.ClientBattleResult BattleResult {
      get { return battleResult_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // A null result omits field 1 entirely, matching the size calculation below, so an empty
      // request encodes to zero bytes.
      if (battleResult_ != null) {
        output.WriteMessage(1, battleResult_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (battleResult_ != null) {
        // Counts the tag, the length prefix and the nested message's own serialized size.
        size += pb::CodedOutputStream.ComputeMessageSize(1, battleResult_);
      }

      return size;

    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      BattleResultRequest other = obj as BattleResultRequest;
      if (other == null) return false;
      // Two null results count as equal; a null result never equals a non-null one. Non-null
      // results are compared with ClientBattleResult.Equals.
      if (battleResult_ == null) {
        if (other.battleResult_ != null) return false;
      } else if (!battleResult_.Equals(other.battleResult_)) return false;

      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("battleResult", true, battleResult_, writer);

    }
  }
  
  /// <summary>
  /// Wraps one int battle id. Its parsing, size and equality follow TravelPointRequest exactly,
  /// under extension number 404.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class StartTutorialBattleRequest : pb::GeneratedMessageLite<StartTutorialBattleRequest> {
    private static readonly StartTutorialBattleRequest defaultInstance = new StartTutorialBattleRequest(0);
    static StartTutorialBattleRequest() { object.ReferenceEquals(global::Sh.ServerInteraction.BattleRequests.Descriptor, null); }
    
    private StartTutorialBattleRequest() { }
    
    public const int CmdFieldNumber = 404;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.StartTutorialBattleRequest> Cmd;
    
    private readonly int battleId_;

    public StartTutorialBattleRequest(int _battleId) {
      battleId_ = _battleId;
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { 
      return new StartTutorialBattleRequest(input, extensionRegistry);
    }

    public StartTutorialBattleRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 again means field 1 as a varint; a repeated occurrence keeps the last value.
          case 8: {
            input.ReadInt32(out battleId_);
            
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public static StartTutorialBattleRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override StartTutorialBattleRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int BattleId {
      get { return battleId_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, battleId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Like the point id, the battle id is always counted: 0 still costs 2 bytes, and a negative
      // id costs 11.
      size += pb::CodedOutputStream.ComputeInt32Size(1, battleId_);

      return size;

    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      StartTutorialBattleRequest other = obj as StartTutorialBattleRequest;
      if (other == null) return false;
      if(battleId_ != other.battleId_) return false;

      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("battleId", true, battleId_, writer);

    }
  }
  
  #endregion

}

#pragma warning restore 1591, 0612
