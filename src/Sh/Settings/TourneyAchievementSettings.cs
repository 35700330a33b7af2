/*
 * Holds three icon strings, firstIcon, secondIcon and thirdIcon, as an immutable protobuf lite
 * message. The stream constructor reads them as length-delimited fields 1 to 3. Writing, sizing
 * and printing always handle all three in that order with no presence flags, and equality compares
 * them by string value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyAchievementSettings : pb::GeneratedMessageLite<TourneyAchievementSettings> {
    private static readonly TourneyAchievementSettings defaultInstance;

    static TourneyAchievementSettings() {
      // All three icons are null in the default instance, and parsing a stream that lacks a field
      // also leaves that field null.
      defaultInstance = new TourneyAchievementSettings(null, null, null);
      // Unlike the notification types, this one touches the ProfileSettings descriptor so that
      // class's static setup has run; the result is unused.
      object.ReferenceEquals(global::Sh.Settings.Proto.ProfileSettings.Descriptor, null);
    }

    private TourneyAchievementSettings() { }
    public TourneyAchievementSettings(
      string _firstIcon,
      string _secondIcon,
      string _thirdIcon) {
      firstIcon_ = _firstIcon;
      secondIcon_ = _secondIcon;
      thirdIcon_ = _thirdIcon;
    }

    public TourneyAchievementSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tags 10, 18 and 26 are fields 1, 2 and 3 with wire type 2 (length-delimited); other
      // nonzero tags go to ParseUnknownField, and an end-group tag ends the message.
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
          case 10: {
            input.ReadString(out firstIcon_);
            break;
          }
          case 18: {
            input.ReadString(out secondIcon_);
            break;
          }
          case 26: {
            input.ReadString(out thirdIcon_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    #region Lite runtime methods
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneyAchievementSettings(input, extensionRegistry);
    }

    public static TourneyAchievementSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override TourneyAchievementSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #endregion
    #region Properties
    private readonly string firstIcon_;
    public string FirstIcon {
      get { return firstIcon_; }
    }

    private readonly string secondIcon_;
    public string SecondIcon {
      get { return secondIcon_; }
    }

    private readonly string thirdIcon_;
    public string ThirdIcon {
      get { return thirdIcon_; }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Fields go out in number order 1, 2, 3, whatever their contents.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, firstIcon_);
      output.WriteString(2, secondIcon_);
      output.WriteString(3, thirdIcon_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each string costs one tag byte, a varint length and its UTF-8 bytes, so a 5-character ASCII
    /// icon adds 1+1+5 = 7 bytes and a 200-character one adds 1+2+200 = 203.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, firstIcon_);
      size += pb::CodedOutputStream.ComputeStringSize(2, secondIcon_);
      size += pb::CodedOutputStream.ComputeStringSize(3, thirdIcon_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      unchecked {
      }
      return hash;
    }

    public override bool Equals(object obj) {
      TourneyAchievementSettings other = obj as TourneyAchievementSettings;
      if (other == null) return false;

      // String == compares contents, so two instances whose icon text matches are equal even when
      // the string objects differ, and two nulls also compare equal.
      if ((firstIcon_ == other.firstIcon_) == false) return false;
      if ((secondIcon_ == other.secondIcon_) == false) return false;
      if ((thirdIcon_ == other.thirdIcon_) == false) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("firstIcon", true, firstIcon_, writer);
      PrintField("secondIcon", true, secondIcon_, writer);
      PrintField("thirdIcon", true, thirdIcon_, writer);
    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
