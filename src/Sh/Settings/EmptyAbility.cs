/*
 * Holds an immutable protobuf-lite message with an optional flag (field 1) and a string (field 2),
 * exposed as extension 107 of Ability. It can be built directly from values or parsed from a coded
 * stream. Serialization, size and equality all use hasDeadAllowed to decide whether the flag takes
 * part.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EmptyAbility : pb::GeneratedMessageLite<EmptyAbility> {
    private static readonly EmptyAbility defaultInstance;

    public const int ExtFieldNumber = 107;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Ability, global::Sh.Settings.EmptyAbility> Ext;
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EmptyAbility(input, extensionRegistry);
    }
    
    static EmptyAbility() {
      defaultInstance = new EmptyAbility(null, null);
      // Reads Abilities.Descriptor only for its side effect, so that class's static setup runs
      // before this type is used.
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    public static EmptyAbility DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EmptyAbility DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    /// <summary>
    /// Tells an unset flag from an explicit false, since deadAllowed_ is false in both cases.
    /// </summary>
    public bool HasDeadAllowed {
      get { return hasDeadAllowed; }
    }
    public bool DeadAllowed {
      get { return deadAllowed_; }
    }
    
    public string TargetEffectPrefab {
      get { return targetEffectPrefab_; }
    }

    /// <summary>
    /// Writes the flag only when present, but always writes the string.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasDeadAllowed) {
        output.WriteBool(1, deadAllowed_);
      }
      output.WriteString(2, targetEffectPrefab_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Follows the same presence rules as WriteTo, so the reported size matches the bytes written.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasDeadAllowed) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, deadAllowed_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(2, targetEffectPrefab_);
      return size;
    }
    
    private readonly bool hasDeadAllowed;
    private readonly bool deadAllowed_;
    private readonly string targetEffectPrefab_;
    
    /// <summary>
    /// A null _deadAllowed leaves hasDeadAllowed false.
    /// </summary>
    public EmptyAbility(bool? _deadAllowed, string _targetEffectPrefab) {
      if (_deadAllowed != null) {
        deadAllowed_ = _deadAllowed.Value;
        hasDeadAllowed = true;
      }
      targetEffectPrefab_ = _targetEffectPrefab;
    }

    public EmptyAbility(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Loops until ReadTag reports no more tags.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is nested inside a group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 shifted left 3 with wire type 0 (varint), and 18 is field 2 with wire
          // type 2 (length-delimited).
          case 8: {
            hasDeadAllowed = input.ReadBool(out deadAllowed_);
            break;
          }
          case 18: {
            input.ReadString(out targetEffectPrefab_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override int GetHashCode() { return 0; }
    public override bool Equals(object obj) {
      EmptyAbility other = obj as EmptyAbility;
      if (other == null) return false;
      // The flag values are compared only when both sides have the flag set.
      if (hasDeadAllowed != other.hasDeadAllowed || (hasDeadAllowed && !deadAllowed_.Equals(other.deadAllowed_))) return false;
      if (targetEffectPrefab_ != other.targetEffectPrefab_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("deadAllowed", hasDeadAllowed, deadAllowed_, writer);
      // The string is always printed as present.
      PrintField("targetEffectPrefab", true, targetEffectPrefab_, writer);
    }
  }
  #endregion
}
