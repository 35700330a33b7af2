/*
 * Holds breeding timing settings as immutable protocol buffer messages that can be read from and
 * written to the wire format. A BreedingSettings carries three integer times and an ordered list
 * of SettingsForThroneGrade entries, each pairing a grade with a pregnancy cooldown. Instances
 * come from the public constructors, from the stream constructor through Create, or from the
 * shared DefaultInstance. Serialization writes fields 1 to 3 as varints and field 4 as nested
 * messages, and the stream constructor reads the same tags back.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BreedingSettings : pb::GeneratedMessageLite<BreedingSettings> {
    private BreedingSettings() { }
    
    /// <summary>
    /// Built by the private constructor, so all three times are zero and the list is the shared
    /// empty collection.
    /// </summary>
    private static readonly BreedingSettings defaultInstance = new BreedingSettings();
    private readonly int standTime_;
    private readonly int talkTime_;
    private readonly int breedingTime_;
    /// <summary>
    /// Starts as a shared empty collection, so the stream constructor leaves it non-null when tag
    /// 34 never appears.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.BreedingSettings.Types.SettingsForThroneGrade> settingsByThroneGrade_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BreedingSettings.Types.SettingsForThroneGrade>();
    
    public BreedingSettings(
        int _standTime,
        int _talkTime,
        int _breedingTime,
        scg::IList<global::Sh.Settings.BreedingSettings.Types.SettingsForThroneGrade> _settingsByThroneGrade) {
      this.standTime_ = _standTime;
      this.talkTime_ = _talkTime;
      this.breedingTime_ = _breedingTime;
      // A null list becomes the shared empty collection, so Count is safe everywhere. Any other
      // list is wrapped, not copied, so later changes to the caller's list show through this
      // message.
      this.settingsByThroneGrade_ = _settingsByThroneGrade == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BreedingSettings.Types.SettingsForThroneGrade>() : new sco::ReadOnlyCollection<global::Sh.Settings.BreedingSettings.Types.SettingsForThroneGrade>(_settingsByThroneGrade);
    }
    
    public BreedingSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag is the field number shifted left three bits plus the wire type: field 1 as varint
      // gives 1*8+0=8, field 4 as a length-delimited message gives 4*8+2=34.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // A zero tag cannot name a field, so the input is rejected rather than read further.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is nested inside a group, so parsing
            // returns without the null check below.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags this message does not know are handed to ParseUnknownField rather than
            // rejected.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out standTime_);
            break;
          }
          case 16: {
            input.ReadInt32(out talkTime_);
            break;
          }
          case 24: {
            input.ReadInt32(out breedingTime_);
            break;
          }
          case 34: {
            // Whatever ReadMessageArray returns is assigned to the field and replaces the earlier
            // collection.
            settingsByThroneGrade_ = input.ReadMessageArray(tag, global::Sh.Settings.BreedingSettings.Types.SettingsForThroneGrade.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Keeps the list non-null if ReadMessageArray returned null, because
      // SettingsByThroneGradeNullOrEmpty and Equals read Count directly.
      if (settingsByThroneGrade_ == null) {
        settingsByThroneGrade_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BreedingSettings.Types.SettingsForThroneGrade>();
      }
      input.CheckLastTagZero();
    }

    static BreedingSettings() {
      // Reading the descriptor runs its type initializer before this type is used; the comparison
      // result itself is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.BreedingSettings.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BreedingSettings(input, extensionRegistry);
    }
    
    public static BreedingSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BreedingSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int StandTime {
      get { return standTime_; }
    }
    
    public int TalkTime {
      get { return talkTime_; }
    }
    
    public int BreedingTime {
      get { return breedingTime_; }
    }
    
    public bool SettingsByThroneGradeNullOrEmpty {
      // Despite the name, this only tests Count and would throw if the list were null.
      get { return settingsByThroneGrade_.Count == 0; }
    }
    
    public sco::ReadOnlyCollection<global::Sh.Settings.BreedingSettings.Types.SettingsForThroneGrade> SettingsByThroneGradeList {
      get { return settingsByThroneGrade_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The three times are written even when zero, so a default instance still emits fields 1 to
      // 3.
      output.WriteInt32(1, standTime_);
      output.WriteInt32(2, talkTime_);
      output.WriteInt32(3, breedingTime_);
      // An empty list writes nothing for field 4. CalcSerializedSize likewise adds nothing for an
      // empty list, so the two agree.
      if (settingsByThroneGrade_ != null && settingsByThroneGrade_.Count > 0) {
        output.WriteMessageArray(4, settingsByThroneGrade_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Each term counts the tag and the varint together. For example, standTime 300 takes one tag
      // byte plus two varint bytes, adding 3.
      size += pb::CodedOutputStream.ComputeInt32Size(1, standTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, talkTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, breedingTime_);
      if (settingsByThroneGrade_ != null) {
        foreach (global::Sh.Settings.BreedingSettings.Types.SettingsForThroneGrade element in settingsByThroneGrade_) {
          // Field 4 is counted once per element, each element's size including its own tag and
          // length prefix.
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      // The as cast yields null for other types and for null, and both return false.
      BreedingSettings other = obj as BreedingSettings;
      if (other == null) return false;
      
      if (!standTime_.Equals(other.standTime_)) return false;
      if (!talkTime_.Equals(other.talkTime_)) return false;
      if (!breedingTime_.Equals(other.breedingTime_)) return false;
      // Lists must match in length and then element by element in order, so the same entries in a
      // different order are not equal.
      if (settingsByThroneGrade_.Count != other.settingsByThroneGrade_.Count) {
        return false;
      }
      for (int ix = 0; ix < settingsByThroneGrade_.Count; ix++) {
        if (!settingsByThroneGrade_[ix].Equals(other.settingsByThroneGrade_[ix])) {
          return false;
        }
      }

      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("standTime", true, standTime_, writer);
      PrintField("talkTime", true, talkTime_, writer);
      PrintField("breedingTime", true, breedingTime_, writer);
      // The list goes to the PrintField overload that takes a collection; the integers use the
      // overload with a flag that is always true here.
      PrintField("settingsByThroneGrade", settingsByThroneGrade_, writer);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SettingsForThroneGrade : pb::GeneratedMessageLite<SettingsForThroneGrade> {
        /// <summary>
        /// Used only for the shared default, whose grade and cooldown are both zero.
        /// </summary>
        private SettingsForThroneGrade() { }
        
        private static readonly SettingsForThroneGrade defaultInstance = new SettingsForThroneGrade();
        private readonly int throneGrade_;
        private readonly int pregnancyCooldownSec_;
        
        public SettingsForThroneGrade(
            int _throneGrade,
            int _pregnancyCooldownSec) {
          this.throneGrade_ = _throneGrade;
          this.pregnancyCooldownSec_ = _pregnancyCooldownSec;
        }
        
        public SettingsForThroneGrade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            // Same tag scheme as the outer message: 8 is field 1 and 16 is field 2, both varints.
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // When an end-group tag appears, this entry returns at once, leaving unset fields
                // at zero.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                input.ReadInt32(out throneGrade_);
                break;
              }
              case 16: {
                input.ReadInt32(out pregnancyCooldownSec_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }

        static SettingsForThroneGrade() {
          // Touches the same descriptor as the outer class, so either type can be initialized
          // first.
          object.ReferenceEquals(global::Sh.Settings.Proto.BreedingSettings.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new SettingsForThroneGrade(input, extensionRegistry);
        }
        
        public static SettingsForThroneGrade DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override SettingsForThroneGrade DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int ThroneGrade {
          get { return throneGrade_; }
        }
        
        public int PregnancyCooldownSec {
          get { return pregnancyCooldownSec_; }
        }
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // Both fields are written even when zero, which matches the two terms CalcSerializedSize
          // always adds.
          output.WriteInt32(1, throneGrade_);
          output.WriteInt32(2, pregnancyCooldownSec_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          // For example, grade 2 costs one tag byte plus one varint byte, adding 2.
          size += pb::CodedOutputStream.ComputeInt32Size(1, throneGrade_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, pregnancyCooldownSec_);
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          SettingsForThroneGrade other = obj as SettingsForThroneGrade;
          if (other == null) return false;
          
          // Entries are equal only when both grade and cooldown match. This is the comparison the
          // outer Equals applies to each list element.
          if (!throneGrade_.Equals(other.throneGrade_)) return false;
          if (!pregnancyCooldownSec_.Equals(other.pregnancyCooldownSec_)) return false;

          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          // Prints both fields under the same names the outer class uses when it prints each list
          // element.
          PrintField("throneGrade", true, throneGrade_, writer);
          PrintField("pregnancyCooldownSec", true, pregnancyCooldownSec_, writer);
        }
      }
      
    }
  }
  
}

#endregion Designer generated code
