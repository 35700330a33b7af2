/*
 * An immutable protobuf-lite message that holds a zone number (field 1) and an optional nested
 * TutorialGoToAvailableBattle (field 2). It can be built directly or parsed from a coded stream.
 * Writing, size calculation, equality and printing all follow the same two fields, and a null
 * navigation is simply left out of the output.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleNavigation : pb::GeneratedMessageLite<BattleNavigation> {
    private static readonly BattleNavigation defaultInstance;

    private readonly int zoneId_;
    private readonly global::Sh.Settings.TutorialGoToAvailableBattle navigation_;

    private BattleNavigation() {}
    public BattleNavigation(int _zoneId, global::Sh.Settings.TutorialGoToAvailableBattle _navigation) {
      zoneId_ = _zoneId;
      navigation_ = _navigation;
    }
    /// <summary>
    /// Reads tags until the stream ends or an end-group tag appears. Tag 0 is rejected, and tags it
    /// does not recognise are passed to ParseUnknownField instead of failing the parse.
    /// </summary>
    public BattleNavigation(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag_;
      while (input.ReadTag(out tag_)) {
        #pragma warning disable 0162
        switch (tag_) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag_)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag_);
            break;
          }
          // 8 is (1 << 3) | 0, which is field 1 stored as a varint.
          case 8: {
            input.ReadInt32(out zoneId_);
            break;
          }
          // 18 is (2 << 3) | 2, which is field 2 stored as a length-delimited nested message.
          case 18: {
            navigation_ = input.ReadMessage<global::Sh.Settings.TutorialGoToAvailableBattle>(global::Sh.Settings.TutorialGoToAvailableBattle.DefaultInstance, extensionRegistry);
            break;
          }
        }
        #pragma warning restore 0162
      }
      
      input.CheckLastTagZero();
    }

    /// <summary>
    /// The default instance has zone 0 and no navigation. Reading Tutorial.Descriptor makes that
    /// class run its static initialization, and the comparison result is thrown away.
    /// </summary>
    static BattleNavigation() {
      defaultInstance = new BattleNavigation(0, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BattleNavigation(input, extensionRegistry);
    }

    public static BattleNavigation DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BattleNavigation DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int ZoneId {
      get { return zoneId_; }
    }
    
    public global::Sh.Settings.TutorialGoToAvailableBattle Navigation {
      get { return navigation_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // ZoneId is always written, even when it is 0, while navigation is written only when it is
      // set.
      output.WriteInt32(1, zoneId_);
      if (navigation_ != null) {
        output.WriteMessage(2, navigation_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Mirrors WriteTo field by field, so the two must change together or the stated size will not
    /// match the bytes written.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, zoneId_);
      if (navigation_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, navigation_);
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      BattleNavigation other = obj as BattleNavigation;
      if (other == null) {
        return false;
      }

      if (!ZoneId.Equals(other.ZoneId)) return false;
      // Two null navigations count as equal, but a null compared with a set value does not.
      if (navigation_ == null) {
        if (other.navigation_ != null) return false;
      } else if (!navigation_.Equals(other.navigation_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("zoneId", true, ZoneId, writer);
      PrintField("navigation", true, navigation_, writer);
    }
  }
  
  #endregion

}
