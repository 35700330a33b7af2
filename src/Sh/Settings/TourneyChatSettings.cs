/*
 * Defines the tourney chat settings message, which carries one optional int, the chat finish time
 * in seconds, reading as 300 when absent. The public constructor and the stream constructor both
 * set a presence flag alongside the value, and WriteTo, CalcSerializedSize and Equals all consult
 * that flag.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyChatSettings : pb::GeneratedMessageLite<TourneyChatSettings> {
    #region Static Constructors
    static TourneyChatSettings() {
      // Touches Proto.TourneySettings.Descriptor only so that class is initialized before this
      // one.
      object.ReferenceEquals(global::Sh.Settings.Proto.TourneySettings.Descriptor, null);
    }
    
    /// <summary>
    /// Passing 300 explicitly sets the presence flag, so the default instance reports
    /// HasChatFinishTimeSec true and writes field 1, and is not Equal to a parsed message that
    /// lacked the field.
    /// </summary>
    private static readonly TourneyChatSettings defaultInstance = new TourneyChatSettings(300);
    public static TourneyChatSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TourneyChatSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #endregion
    
    private readonly bool hasChatFinishTimeSec;
    /// <summary>
    /// The initializer supplies 300 when no value is given, so ChatFinishTimeSec reads 300 while
    /// HasChatFinishTimeSec is false.
    /// </summary>
    private readonly int chatFinishTimeSec_ = 300;
    
    public TourneyChatSettings(int? _chatFinishTimeSec) {
      if (_chatFinishTimeSec != null) {
        chatFinishTimeSec_ = _chatFinishTimeSec.Value;
        hasChatFinishTimeSec = true;
      }
    }
    
    #region Construct from serialized data
    public TourneyChatSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Tag 8 is field 1 as a varint; the flag takes ReadInt32's return value.
            hasChatFinishTimeSec = input.ReadInt32(out chatFinishTimeSec_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.TourneyChatSettings(input, extensionRegistry);
    }
    #endregion
    
    #region PropertiesAndMethods
    public bool HasChatFinishTimeSec {
      get { return hasChatFinishTimeSec; }
    }
    public int ChatFinishTimeSec {
      get { return chatFinishTimeSec_; }
    }
    #endregion
    
    #region Serialization methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasChatFinishTimeSec) {
        output.WriteInt32(1, chatFinishTimeSec_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: 300 is a two-byte varint, so with the one-byte tag the field costs 3 bytes; without
    /// the flag the message is empty and the size is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasChatFinishTimeSec) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, chatFinishTimeSec_);
      }
      return size;
    }
    #endregion
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      global::Sh.Settings.TourneyChatSettings other = obj as global::Sh.Settings.TourneyChatSettings;
      if (other == null) return false;
      // Values are compared only when both flags are set, so two messages without the field are
      // equal, and a flag mismatch makes them unequal even when both hold 300.
      if (hasChatFinishTimeSec != other.hasChatFinishTimeSec || 
          (hasChatFinishTimeSec && !chatFinishTimeSec_.Equals(other.chatFinishTimeSec_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("chatFinishTimeSec", hasChatFinishTimeSec, chatFinishTimeSec_, writer);
    }
  }
	
}
