/*
 * Holds an immutable boss battle message made of a boss number and optional settings, and moves it
 * to and from the protocol buffers wire format. The stream constructor fills the readonly fields
 * tag by tag. WriteTo and CalcSerializedSize handle the same two fields in the same order, and
 * Equals compares them. The shared default instance carries zero and no settings.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class BossBattle : pb::GeneratedMessageLite<BossBattle> {

    private static readonly BossBattle defaultInstance = new BossBattle(0, null);

    private BossBattle() { }

    public
    BossBattle(int _bossId, Sh.Settings.BossBattleSettings _settings) {
      bossId_ = _bossId;
      settings_ = _settings;
    }

    public
    BossBattle(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry
        ) {
      uint tag;
      // Reads tags until the stream ends. Each tag packs a field number and a wire type, so 8 is
      // field 1 as a varint (1<<3|0) and 18 is field 2 as length-delimited (2<<3|2).
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // A zero tag is never valid in the wire format, so parsing stops with an error.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was embedded as a group, so parsing returns here
            // and leaves the rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }

            // Fields with other tags are handed to the base class rather than rejected.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out bossId_);
            break;
          }
          case 18: {
            settings_ = input.ReadMessage<global::Sh.Settings.BossBattleSettings>(global::Sh.Settings.BossBattleSettings.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(
        pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry
        ) {
      return new BossBattle(input, extensionRegistry);
    }

    static BossBattle() {
      // Reading Battle's descriptor forces Battle's static initialization to run before this type
      // is first used.
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }
    
    public static BossBattle DefaultInstance {
      get { return defaultInstance; }
    }

    public override BossBattle DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int bossId_;
    public int BossId {
      get { return bossId_; }
    }

    private readonly global::Sh.Settings.BossBattleSettings settings_;
    public global::Sh.Settings.BossBattleSettings Settings {
      get { return settings_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The boss number is written even when it is zero. Settings are written only when present,
      // so a message with null settings produces just field 1.
      output.WriteInt32(1, bossId_);
      if (settings_ != null) {
        output.WriteMessage(2, settings_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, bossId_);
      if (settings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, settings_);
      }
      return size;
    }

    public override int GetHashCode() {
      unchecked {
        return 0;
      }
    }

    public override bool Equals(object obj) {
      BossBattle other = obj as BossBattle;
      if (other == null) {
        return false;
      }

      if (bossId_ != other.bossId_) return false;
      // Null settings match only null settings; otherwise the comparison is left to the settings'
      // own Equals.
      if ((settings_ == null && other.settings_ != null) || (settings_ != null && !settings_.Equals(other.settings_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("bossId", true, bossId_, writer);
      PrintField("settings", true, settings_, writer);
    }
  }}
