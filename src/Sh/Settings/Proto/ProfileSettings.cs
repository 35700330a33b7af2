/*
 * Holds profile settings as immutable protocol-buffer messages. ProfileSettings has two integer
 * history limits, a list of Aggression entries and a nested TourneyAchievementSettings message,
 * while Aggression has a float ratio and two strings. The static class in Sh.Settings.Proto does
 * no extension registration and has a Descriptor that is only set to null; the message types read
 * it in their static constructors to force that class to initialize. Each message is built field
 * by field or parsed from a stream tag by tag, sizes itself by the same rules it writes with, and
 * compares and prints field by field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ProfileSettings {
    #region Extension registration
    /// <summary>
    /// There are no extensions to add, so the registry is left unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Set to null by the static constructor; the message classes below read it only to make that
    /// constructor run.
    /// </summary>
    internal static readonly object Descriptor;
    #endregion
    #region Descriptor
    static ProfileSettings() {
      Descriptor = null;
    }
    #endregion
  }
}

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ProfileSettings : pb::GeneratedMessageLite<ProfileSettings> {
    /// <summary>
    /// Empty settings: both limits are 0, the tourney settings are null, and the Aggression list is
    /// the cached empty collection.
    /// </summary>
    private static readonly ProfileSettings defaultInstance = new ProfileSettings(0, 0, null, null);
    private readonly int aggressionHistoryMaxLength_;
    private readonly int killsAndDeathsHistoryMaxLength_;

    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Aggression> aggressionSettings_;
    private readonly global::Sh.Settings.TourneyAchievementSettings tourneyAchievementSettings_;
    private ProfileSettings() {
      aggressionSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Aggression>();
    }
    
    /// <summary>
    /// The tourney settings come before the Aggression list here, the reverse of their field
    /// numbers 11 and 10, so callers must keep this order. A null list becomes the shared empty
    /// collection, and a non-null one is wrapped, not copied.
    /// </summary>
    public ProfileSettings(int _aggressionHistoryMaxLength, int _killsAndDeathsHistoryMaxLength, global::Sh.Settings.TourneyAchievementSettings _tourneyAchievementSettings, scg::IList<global::Sh.Settings.Aggression> _aggressionSettings) {
      aggressionHistoryMaxLength_ = _aggressionHistoryMaxLength;
      killsAndDeathsHistoryMaxLength_ = _killsAndDeathsHistoryMaxLength;
      aggressionSettings_ = _aggressionSettings == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Aggression>() : new sco::ReadOnlyCollection<global::Sh.Settings.Aggression>(_aggressionSettings);
      tourneyAchievementSettings_ = _tourneyAchievementSettings;
    }
    /// <summary>
    /// Field numbers jump from 2 to 10. The tags read are therefore 8 and 16 (varints for fields 1
    /// and 2) and 82 and 90 (length-delimited fields 10 and 11, since 10 * 8 + 2 = 82). Tag 0 is
    /// rejected, an end-group tag stops parsing, and any other tag goes to ParseUnknownField.
    /// </summary>
    public ProfileSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out aggressionHistoryMaxLength_);
            break;
          }
          case 16: {
            input.ReadInt32(out killsAndDeathsHistoryMaxLength_);
            break;
          }
          case 82: {
            aggressionSettings_ = input.ReadMessageArray<global::Sh.Settings.Aggression>(tag, Aggression.DefaultInstance, extensionRegistry);
            break;
          }
          case 90: {
            tourneyAchievementSettings_ = input.ReadMessage<global::Sh.Settings.TourneyAchievementSettings>(TourneyAchievementSettings.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Keeps AggressionSettingsNullOrEmpty and Equals, which read Count directly, working when
      // field 10 never appeared.
      if (aggressionSettings_ == null) {
        aggressionSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Aggression>();
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ProfileSettings(input, extensionRegistry);
    }

    static ProfileSettings() {
      object.ReferenceEquals(global::Sh.Settings.Proto.ProfileSettings.Descriptor, null);
    }
    
    public static ProfileSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ProfileSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public int AggressionHistoryMaxLength {
      get { return aggressionHistoryMaxLength_; }
    }
    
    public int KillsAndDeathsHistoryMaxLength {
      get { return killsAndDeathsHistoryMaxLength_; }
    }
    
    public sco::ReadOnlyCollection<global::Sh.Settings.Aggression> AggressionSettingsList {
      get { return aggressionSettings_; }
    }
    public bool AggressionSettingsNullOrEmpty {
      get { return aggressionSettings_.Count == 0; }
    }

    public global::Sh.Settings.TourneyAchievementSettings TourneyAchievementSettings {
      get { return tourneyAchievementSettings_; }
    }
    
    /// <summary>
    /// Both limits are written even when 0. The list is written only when it has entries, and the
    /// tourney settings only when they are non-null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, aggressionHistoryMaxLength_);
      output.WriteInt32(2, killsAndDeathsHistoryMaxLength_);
      if (aggressionSettings_ != null && aggressionSettings_.Count > 0) {
        output.WriteMessageArray(10, aggressionSettings_);
      }
      if (tourneyAchievementSettings_ != null) {
        output.WriteMessage(11, tourneyAchievementSettings_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }    
    
    /// <summary>
    /// Matches WriteTo; an empty list adds 0 through the loop. Example: limits 5 and 300 take 2
    /// bytes for field 1 and 3 bytes for field 2, because 300 needs a two-byte varint after the
    /// one-byte tag.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, aggressionHistoryMaxLength_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, killsAndDeathsHistoryMaxLength_);
      if (aggressionSettings_ != null) {
        foreach (global::Sh.Settings.Aggression element in aggressionSettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(10, element);
        }
      }
      if (tourneyAchievementSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, tourneyAchievementSettings_);
      }
      return size;
    }
    
    /// <summary>
    /// Returns 0 for every instance; Equals does the actual comparison.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Aggression lists are equal when they are the same collection or match element by element in
    /// order. A null tourney setting equals only another null.
    /// </summary>
    public override bool Equals(object obj) {
      ProfileSettings other = obj as ProfileSettings;
      if (other == null) return false;
      if (aggressionHistoryMaxLength_ != other.aggressionHistoryMaxLength_) return false;
      if (killsAndDeathsHistoryMaxLength_ != other.killsAndDeathsHistoryMaxLength_) return false;
      if (aggressionSettings_ != other.aggressionSettings_) {
        if (aggressionSettings_.Count != other.aggressionSettings_.Count) return false;
        for (int i = 0; i < aggressionSettings_.Count; ++i) {
          if (!aggressionSettings_[i].Equals(other.aggressionSettings_[i])) return false;
        }
      }
      if ((tourneyAchievementSettings_ == null && other.tourneyAchievementSettings_ != null) || (tourneyAchievementSettings_ != null && !tourneyAchievementSettings_.Equals(other.tourneyAchievementSettings_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("aggressionHistoryMaxLength", true, aggressionHistoryMaxLength_, writer);
      PrintField("killsAndDeathsHistoryMaxLength", true, killsAndDeathsHistoryMaxLength_, writer);
      PrintField<global::Sh.Settings.Aggression>("aggressionSettings", aggressionSettings_, writer);
      // Passes true for the tourney settings even when they are null; the list overload has no
      // presence flag.
      PrintField("tourneyAchievementSettings", true, tourneyAchievementSettings_, writer);
    }
  }
  
  /// <summary>
  /// One entry of the aggression list: a float ratio with icon and description strings.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Aggression : pb::GeneratedMessageLite<Aggression> {
    private static readonly Aggression defaultInstance = new Aggression(0f, null, null);
    private readonly float toRatio_;

    private readonly string icon_;
    
    private readonly string description_;
    private Aggression() {
    }
    
    public Aggression(float _toRatio, string _icon, string _description) {
      toRatio_ = _toRatio;
      icon_ = _icon;
      description_ = _description;
    }
    /// <summary>
    /// Tag 13 is field 1 with wire type 5, the fixed 32-bit encoding used for floats (1 * 8 + 5).
    /// Tags 18 and 26 are the length-delimited strings in fields 2 and 3.
    /// </summary>
    public Aggression(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 13: {
            input.ReadFloat(out toRatio_);
            break;
          }
          case 18: {
            input.ReadString(out icon_);
            break;
          }
          case 26: {
            input.ReadString(out description_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Aggression(input, extensionRegistry);
    }

    static Aggression() {
      object.ReferenceEquals(global::Sh.Settings.Proto.ProfileSettings.Descriptor, null);
    }
    
    public static Aggression DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Aggression DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public float ToRatio {
      get { return toRatio_; }
    }
    
    public string Icon {
      get { return icon_; }
    }
    
    public string Description {
      get { return description_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteFloat(1, toRatio_);
      output.WriteString(2, icon_);
      output.WriteString(3, description_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }    
    
    /// <summary>
    /// All three fields are always counted, so the float alone takes 5 bytes: one tag byte and four
    /// value bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeFloatSize(1, toRatio_);
      size += pb::CodedOutputStream.ComputeStringSize(2, icon_);
      size += pb::CodedOutputStream.ComputeStringSize(3, description_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      Aggression other = obj as Aggression;
      if (other == null) return false;
      // Floats are compared with !=, so a ratio of 0.5f matches only another 0.5f exactly.
      if (toRatio_ != other.toRatio_) return false;
      if (icon_ != other.icon_) return false;
      if (description_ != other.description_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("toRatio", true, toRatio_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("description", true, description_, writer);
    }
  }
  
}

#endregion Designer generated code
