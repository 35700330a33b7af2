/*
 * Defines the per-throne-grade PvP entry that PvpSettings holds in its list, and its nested
 * ChangeOpponentInfo message with a food price and a cooldown in seconds. Both are immutable
 * protobuf lite messages whose fields are set once, by either the value constructor or the stream
 * constructor. The stream constructor dispatches on each tag until the input or an enclosing group
 * ends. The entry's sub-message is optional and stays null when absent, while every int field is
 * written even when 0. Size and write both go through CalcSerializedSize, and the entry's size
 * includes the nested body plus its tag and length prefix.
 */
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SettingsForThroneGrade : Google.ProtocolBuffers.GeneratedMessageLite<SettingsForThroneGrade> {
    /// <summary>
    /// The default has grade 0 and no ChangeOpponentInfo, so HasChangeOpponentInfo is false on it.
    /// </summary>
    static readonly SettingsForThroneGrade defaultInstance = new SettingsForThroneGrade(0, null);
    private readonly int throneGrade_;
    private readonly global::Sh.Settings.SettingsForThroneGrade.Types.ChangeOpponentInfo changeOpponentInfo_;

    private SettingsForThroneGrade() { }

    /// <summary>
    /// A null _changeOpponentInfo stays null and means the field is absent; it is not replaced by a
    /// default instance.
    /// </summary>
    public SettingsForThroneGrade(int _throneGrade, global::Sh.Settings.SettingsForThroneGrade.Types.ChangeOpponentInfo _changeOpponentInfo) {
      throneGrade_ = _throneGrade;
      changeOpponentInfo_ = _changeOpponentInfo;
    }

    public SettingsForThroneGrade(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 8 = (1 << 3) | 0: field 1, the grade, as a varint.
          case 8: {
            input.ReadInt32(out throneGrade_);
            break;
          }
          // 50 = (6 << 3) | 2: field 6, a length-delimited ChangeOpponentInfo read with its
          // DefaultInstance as prototype. If the tag repeats, the last one read is kept.
          case 50: {
            changeOpponentInfo_ = input.ReadMessage(global::Sh.Settings.SettingsForThroneGrade.Types.ChangeOpponentInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }


      // No fallback is needed after the loop, because a missing field 6 leaves changeOpponentInfo_
      // null, which is this type's marker for absence.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// As in PvpSettings, reading the shared descriptor forces its type initializer to run first,
    /// and the result is ignored.
    /// </summary>
    static SettingsForThroneGrade() {
      object.ReferenceEquals(global::Sh.Settings.Proto.PvpSettings.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.SettingsForThroneGrade(input, extensionRegistry);
    }

    public static global::Sh.Settings.SettingsForThroneGrade DefaultInstance {
      get { return defaultInstance; }
    }

    public override global::Sh.Settings.SettingsForThroneGrade DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int ThroneGrade {
      get { return throneGrade_; }
    }

    public bool HasChangeOpponentInfo {
      get { return changeOpponentInfo_ != null; }
    }
    public global::Sh.Settings.SettingsForThroneGrade.Types.ChangeOpponentInfo ChangeOpponentInfo {
      get { return changeOpponentInfo_; }
    }

    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 is always written, even for grade 0, and field 6 is written only when present.
      output.WriteInt32(1, throneGrade_);
      if (changeOpponentInfo_ != null) {
        output.WriteMessage(6, changeOpponentInfo_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, throneGrade_);
      if (changeOpponentInfo_ != null) {
        // ComputeMessageSize counts the tag, the length prefix and the nested body. Example:
        // foodPrice 50 and cooldownSec 3600 give a 5-byte body, which is 2 bytes for field 1 and 3
        // for field 2. Field 6 then costs 7 bytes, and with grade 2 the whole entry is 9.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(6, changeOpponentInfo_);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      global::Sh.Settings.SettingsForThroneGrade other = obj as global::Sh.Settings.SettingsForThroneGrade;
      if (other == null) return false;
      if (throneGrade_ != other.throneGrade_) return false;
      // Two absent sub-messages count as equal. If only one side is absent, or both are present
      // but ChangeOpponentInfo.Equals says they differ, the entries differ.
      if (changeOpponentInfo_ == null && other.changeOpponentInfo_ != null || changeOpponentInfo_ != null && !changeOpponentInfo_.Equals(other.changeOpponentInfo_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("throneGrade", true, throneGrade_, writer);
      // The second argument is the presence flag: it is true for the int, and for the sub-message
      // it is just the non-null check.
      PrintField("changeOpponentInfo", changeOpponentInfo_ != null, changeOpponentInfo_, writer);
    }

    /// <summary>
    /// Holds the message types nested under SettingsForThroneGrade.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// An immutable pair of food price and cooldown in seconds. Both default to 0 and are always
      /// serialized, so no presence is tracked.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ChangeOpponentInfo : Google.ProtocolBuffers.GeneratedMessageLite<ChangeOpponentInfo> {
        static readonly ChangeOpponentInfo defaultInstance = new ChangeOpponentInfo(0, 0);
        private readonly int foodPrice_;
        private readonly int cooldownSec_;

        private ChangeOpponentInfo() { }

        public ChangeOpponentInfo(int _foodPrice, int _cooldownSec) {
          foodPrice_ = _foodPrice;
          cooldownSec_ = _cooldownSec;
        }

        public ChangeOpponentInfo(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0: {
                throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              // 8 = (1 << 3) | 0 for foodPrice and 16 = (2 << 3) | 0 for cooldownSec, both as
              // varints.
              case 8: {
                input.ReadInt32(out foodPrice_);
                break;
              }
              case 16: {
                input.ReadInt32(out cooldownSec_);
                break;
              }
            }
          }


          input.CheckLastTagZero();
        }

        static ChangeOpponentInfo() {
          object.ReferenceEquals(global::Sh.Settings.Proto.PvpSettings.Descriptor, null);
        }

        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new global::Sh.Settings.SettingsForThroneGrade.Types.ChangeOpponentInfo(input, extensionRegistry);
        }

        public static global::Sh.Settings.SettingsForThroneGrade.Types.ChangeOpponentInfo DefaultInstance {
          get { return defaultInstance; }
        }

        public override global::Sh.Settings.SettingsForThroneGrade.Types.ChangeOpponentInfo DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int FoodPrice {
          get { return foodPrice_; }
        }

        public int CooldownSec {
          get { return cooldownSec_; }
        }

        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
          CalcSerializedSize();
          // Both fields are written unconditionally, and a negative value costs a 10-byte varint
          // plus its tag byte.
          output.WriteInt32(1, foodPrice_);
          output.WriteInt32(2, cooldownSec_);
        }

        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        private int CalcSerializedSize() {
          int size = 0;
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, foodPrice_);
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, cooldownSec_);
          return size;
        }

        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        /// <summary>
        /// Only the two ints are compared, so separately built instances with equal values are
        /// equal.
        /// </summary>
        public override bool Equals(object obj) {
          global::Sh.Settings.SettingsForThroneGrade.Types.ChangeOpponentInfo other = obj as global::Sh.Settings.SettingsForThroneGrade.Types.ChangeOpponentInfo;
          if (other == null) return false;
          if (foodPrice_ != other.foodPrice_) return false;
          if (cooldownSec_ != other.cooldownSec_) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("foodPrice", true, foodPrice_, writer);
          PrintField("cooldownSec", true, cooldownSec_, writer);
        }
      }
    }
  }
  #endregion

}
