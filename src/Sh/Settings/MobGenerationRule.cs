/*
 * Defines an immutable message that pairs a fighter level with a nested RandomMobRule, along with
 * a Builder that creates, merges and parses it using the Google.ProtocolBuffers lite runtime.
 * Instances are read-only once built, and all changes go through the Builder. The Builder starts
 * from a shared instance and copies it on the first write. Serialization writes only the fields
 * whose presence flags are set, and it caches the computed byte size. Parsing reads tags from an
 * ICodedInputStream into the Builder's working copy, and BuildParsed then hands out the finished
 * message.
 */
using pb = global::Google.ProtocolBuffers;
using proto = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// An immutable message with two required fields: field 1 holds the fighter level and field 2
  /// holds the nested rule. Presence is tracked by separate flags, so a level of 0 that was set can
  /// be told apart from a level that was never set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MobGenerationRule : proto::GeneratedMessageLite<MobGenerationRule, MobGenerationRule.Builder> {
    private MobGenerationRule() { }
    /// <summary>
    /// A single shared empty instance. Builders start from it and Clear returns to it, and
    /// MergeFrom skips it by comparing references.
    /// </summary>
    private static readonly MobGenerationRule defaultInstance = new MobGenerationRule().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sorted order and aligned index for index with the tag array below,
    /// because the parser finds a name with Array.BinarySearch and then uses the same index to pick
    /// its tag.
    /// </summary>
    private static readonly string[] _mobGenerationRuleFieldNames = new string[] { "fighterLevel", "rule" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type: field 1 as a varint gives 1&lt;&lt;3|0 =
    /// 8, and field 2 as a length-delimited message gives 2&lt;&lt;3|2 = 18.
    /// </summary>
    private static readonly uint[] _mobGenerationRuleFieldTags = new uint[] { 8, 18 };
    
    public const int FighterLevelFieldNumber = 1;
    private bool hasFighterLevel;
    private int fighterLevel_;
    
    public const int RuleFieldNumber = 2;
    private bool hasRule;
    /// <summary>
    /// Stays null until a rule is set or parsed, and ClearRule sets it back to null, so code should
    /// read it through Rule, which never returns null.
    /// </summary>
    private global::Sh.Settings.RandomMobRule rule_;
    public static MobGenerationRule DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MobGenerationRule DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override MobGenerationRule ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Reading the BattleSettings descriptor makes the runtime run that type's initializer before
    /// this type is used. The comparison result itself is thrown away.
    /// </summary>
    static MobGenerationRule() {
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    
    public bool HasFighterLevel {
      get { return hasFighterLevel; }
    }
    public int FighterLevel {
      get { return fighterLevel_; }
    }
    
    public bool HasRule {
      get { return hasRule; }
    }
    public global::Sh.Settings.RandomMobRule Rule {
      // Falls back to the empty RandomMobRule when no rule is stored, so callers can read nested
      // fields without a null check. Check HasRule to learn whether a rule was really set.
      get { return rule_ ?? global::Sh.Settings.RandomMobRule.DefaultInstance; }
    }
    
    /// <summary>
    /// Both fields are required, and the nested rule must report itself initialized as well. A
    /// missing fighter level makes the message incomplete even though reading FighterLevel returns
    /// 0.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasFighterLevel) return false;
        if (!hasRule) return false;
        if (!Rule.IsInitialized) return false;
        return true;
      }
    }
    /// <summary>
    /// -1 means the size has not been computed yet. Any other value is the cached byte count
    /// returned by SerializedSize.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize first fills the size cache before any bytes are written. Fields are
      // then written in field-number order, and unset fields are skipped entirely.
      int size = SerializedSize;
      string[] field_names = _mobGenerationRuleFieldNames;
      if (hasFighterLevel) {
        output.WriteInt32(1, field_names[0], FighterLevel);
      }
      if (hasRule) {
        output.WriteMessage(2, field_names[1], Rule);
      }
    }
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds tag plus payload for each present field. For example, a level of 5 with no rule costs 1
    /// tag byte plus 1 varint byte, which is 2. The result is stored so that later calls return it
    /// without recomputing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasFighterLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, FighterLevel);
      }
      if (hasRule) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Rule);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Starts from the type's hash and XORs in only the fields that are present, so unset fields
    /// have no effect on the result, matching how Equals ignores their values.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasFighterLevel) hash ^= fighterLevel_.GetHashCode();
      if (hasRule) hash ^= rule_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two messages are equal only if their presence flags match and, for each present field, their
    /// values are equal. The nested rule is compared with RandomMobRule's own Equals.
    /// </summary>
    public override bool Equals(object obj) {
      MobGenerationRule other = obj as MobGenerationRule;
      if (other == null) return false;
      if (hasFighterLevel != other.hasFighterLevel || (hasFighterLevel && !fighterLevel_.Equals(other.fighterLevel_))) return false;
      if (hasRule != other.hasRule || (hasRule && !rule_.Equals(other.rule_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("fighterLevel", hasFighterLevel, fighterLevel_, writer);
      PrintField("rule", hasRule, rule_, writer);
    }
    
    #region MessageLite methods
    /// <summary>
    /// Every ParseFrom and ParseDelimitedFrom overload does the same thing: it merges the input
    /// into a fresh Builder, then finishes it with BuildParsed. The overloads differ only in the
    /// input source and in whether an extension registry is passed.
    /// </summary>
    public static MobGenerationRule ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static MobGenerationRule ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static MobGenerationRule ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static MobGenerationRule ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static MobGenerationRule ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static MobGenerationRule ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static MobGenerationRule ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static MobGenerationRule ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static MobGenerationRule ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static MobGenerationRule ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Has no collections to freeze, so it returns the instance unchanged. BuildPartial and the
    /// default instance use it to mark the point where the message is final.
    /// </summary>
    private MobGenerationRule MakeReadOnly() {
      return this;
    }
    #endregion
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(MobGenerationRule prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Copy-on-write builder. result starts as a read-only message that may be shared, and it is
    /// replaced with a private copy before the first change, so built or default messages are never
    /// modified.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : proto::GeneratedBuilderLite<MobGenerationRule, Builder> {
      private bool resultIsReadOnly;
      private MobGenerationRule result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(MobGenerationRule cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// On the first write after construction, Clear or BuildPartial, it swaps in a new message
      /// and merges the old one into it. Every mutator calls this before touching result.
      /// </summary>
      private MobGenerationRule PrepareBuilder() {
        if (resultIsReadOnly) {
          MobGenerationRule original = result;
          result = new MobGenerationRule();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      protected override MobGenerationRule MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      /// <summary>
      /// A read-only result can be shared safely, so the clone just points at it. A result still
      /// being edited is copied by merging it into a new Builder.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      public override MobGenerationRule DefaultInstanceForType {
        get { return global::Sh.Settings.MobGenerationRule.DefaultInstance; }
      }
      /// <summary>
      /// Returns result without checking required fields and marks it read-only, so a later edit
      /// through this Builder goes to a new copy instead of the returned message.
      /// </summary>
      public override MobGenerationRule BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is MobGenerationRule) {
          return MergeFrom((MobGenerationRule) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      /// <summary>
      /// A present fighter level in other overwrites this one. A present rule is merged field by
      /// field through MergeRule rather than replaced, and the shared empty instance is skipped
      /// with no work.
      /// </summary>
      public override Builder MergeFrom(MobGenerationRule other) {
        if (other == global::Sh.Settings.MobGenerationRule.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFighterLevel) {
          FighterLevel = other.FighterLevel;
        }
        if (other.HasRule) {
          MergeRule(other.Rule);
        }
        return this;
      }
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      /// <summary>
      /// Reads tag after tag until the stream ends or an end-group tag appears. Each recognised
      /// field goes into the working copy, and unrecognised fields are passed to ParseUnknownField.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Some inputs give a field name with tag 0 instead of a numeric tag. The name is mapped
          // to its tag through the sorted name table, and an unknown name is handed to
          // ParseUnknownField and skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_mobGenerationRuleFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _mobGenerationRuleFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A tag of 0 with no name is not a valid field, so parsing stops with an error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group, so control
              // returns to the enclosing parser.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The presence flag takes the read call's result, so the field counts as present
              // only when a value was actually read.
              result.hasFighterLevel = input.ReadInt32(ref result.fighterLevel_);
              break;
            }
            case 18: {
              // If the rule field occurs again in the stream, the new bytes are merged onto the
              // rule already held instead of replacing it. The merged result is then stored
              // through the Rule setter, which also sets hasRule.
              global::Sh.Settings.RandomMobRule.Builder subBuilder = global::Sh.Settings.RandomMobRule.CreateBuilder();
              if (result.hasRule) {
                subBuilder.MergeFrom(Rule);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Rule = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasFighterLevel {
        get { return result.hasFighterLevel; }
      }
      public int FighterLevel {
        get { return result.FighterLevel; }
        set { SetFighterLevel(value); }
      }
      public Builder SetFighterLevel(int value) {
        PrepareBuilder();
        result.hasFighterLevel = true;
        result.fighterLevel_ = value;
        return this;
      }
      public Builder ClearFighterLevel() {
        PrepareBuilder();
        result.hasFighterLevel = false;
        result.fighterLevel_ = 0;
        return this;
      }
      
      public bool HasRule {
        get { return result.hasRule; }
      }
      public global::Sh.Settings.RandomMobRule Rule {
        get { return result.Rule; }
        set { SetRule(value); }
      }
      public Builder SetRule(global::Sh.Settings.RandomMobRule value) {
        // Throws on null, because a null rule is stored only by ClearRule, which also clears the
        // flag.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRule = true;
        result.rule_ = value;
        return this;
      }
      public Builder SetRule(global::Sh.Settings.RandomMobRule.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRule = true;
        // The nested Builder is finished with Build, so that builder's own checks apply at this
        // point. Later changes to the nested Builder do not reach this message.
        result.rule_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-empty rule is already present, the incoming value is merged into a copy of it.
      /// Otherwise the incoming value is stored as is. In both cases hasRule becomes true.
      /// </summary>
      public Builder MergeRule(global::Sh.Settings.RandomMobRule value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRule &&
            result.rule_ != global::Sh.Settings.RandomMobRule.DefaultInstance) {
          result.rule_ = global::Sh.Settings.RandomMobRule.CreateBuilder(result.rule_).MergeFrom(value).BuildPartial();
        } else {
          result.rule_ = value;
        }
        result.hasRule = true;
        return this;
      }
      /// <summary>
      /// Clears both the flag and the reference. The Rule getter then returns the empty
      /// RandomMobRule again.
      /// </summary>
      public Builder ClearRule() {
        PrepareBuilder();
        result.hasRule = false;
        result.rule_ = null;
        return this;
      }
    }
  }
  
  #endregion
  
}
