/*
 * Holds one boss entry as an immutable protocol buffer message: an integer id (field 1), a nested
 * BossBattleSettings (field 2) and a repeated list of AbilityUsage entries (field 3), each pairing
 * an ability id with an ObjectAbilityUsage. Values come in either through the constructors that
 * take field values or through the stream constructors, which loop over tags and dispatch on each
 * one; after that, nothing assigns the fields. WriteTo emits the fields and CalcSerializedSize
 * counts their bytes, so the two must list the same fields with the same numbers. Both static
 * constructors read BattleSettings.Descriptor before either type is used.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BossInfo : pb::GeneratedMessageLite<BossInfo> {
    /// <summary>
    /// Returned by DefaultInstance and DefaultInstanceForType; passing null for the list takes the
    /// constructor's fallback branch, so this instance holds the cache collection rather than null.
    /// </summary>
    private static readonly BossInfo defaultInstance = new BossInfo(0, null, null);

    private int bossId_;
    public int BossId {
      get { return bossId_; }
    }

    private BossBattleSettings settings_;
    public BossBattleSettings Settings {
      get { return settings_; }
    }

    /// <summary>
    /// The initializer means even the private parameterless constructor leaves the list non-null;
    /// AbilityUsagesNullOrEmpty and Equals read Count with no null check.
    /// </summary>
    private sco::ReadOnlyCollection<global::Sh.Settings.BossInfo.Types.AbilityUsage> abilityUsages_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BossInfo.Types.AbilityUsage>();
    public bool AbilityUsagesNullOrEmpty {
      get { return abilityUsages_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.BossInfo.Types.AbilityUsage> AbilityUsagesList {
      get { return abilityUsages_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class AbilityUsage : pb::GeneratedMessageLite<AbilityUsage> {
        private static readonly AbilityUsage defaultInstance = new AbilityUsage(0, null);

        private int abilityId_;
        public int AbilityId {
          get { return abilityId_; }
        }

        private ObjectAbilityUsage usage_;
        public ObjectAbilityUsage Usage {
          get { return usage_; }
        }

        #region Lite runtime methods
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new AbilityUsage(input, extensionRegistry);
        }

        /// <summary>
        /// abilityId is written even when 0, costing one tag byte plus its varint; usage is skipped
        /// when null, so a reader sees it as absent rather than empty.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, abilityId_);
          if (usage_ != null) {
            output.WriteMessage(2, usage_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// Mirrors WriteTo field by field. For abilityId 7 and a usage of 3 bytes: ComputeInt32Size
        /// gives 1 tag + 1 value byte = 2, and ComputeMessageSize gives 1 tag + 1 length byte + 3 =
        /// 5, for a total of 7. A negative id takes 10 varint bytes, or 11 with its tag.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, abilityId_);
          if (usage_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, usage_);
          }
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        public override bool Equals(object obj) {
          AbilityUsage other = obj as AbilityUsage;
          if (other == null) return false;
          if (abilityId_ != other.abilityId_) return false;
          // Two null usages count as equal, and a null usage against a non-null one is unequal.
          if (usage_ == null && other.usage_ != null || usage_ != null && !usage_.Equals(other.usage_)) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("abilityId", true, abilityId_, writer);
          PrintField("usage", true, usage_, writer);
        }
        #endregion

        public static AbilityUsage DefaultInstance {
          get { return defaultInstance; }
        }

        public override AbilityUsage DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        private AbilityUsage() { }
        public AbilityUsage(
            int _abilityId,
            ObjectAbilityUsage _usage) {
          abilityId_ = _abilityId;
          usage_ = _usage;
        }

        /// <summary>
        /// Reads tags until ReadTag reports the end. A tag is the field number shifted left three
        /// bits, plus the wire type: 8 is field 1 as varint (1&lt;&lt;3|0) and 18 is field 2
        /// length-delimited (2&lt;&lt;3|2). A repeated tag overwrites the earlier value.
        /// </summary>
        public AbilityUsage(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
          switch (tag) {
            case 0: {
              // Tag 0 is not a valid field key, so the stream is rejected with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // On an end-group tag, parsing stops and returns, leaving the following bytes for
              // the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              // Any other tag goes to ParseUnknownField instead of failing, including a known
              // field with an unexpected wire type, such as 13 (field 1 as fixed32, 1<<3|5).
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 8: {
              input.ReadInt32(out abilityId_);
              break;
            }
            case 18: {
              usage_ = input.ReadMessage(ObjectAbilityUsage.DefaultInstance, extensionRegistry);
              break;
            }
          }
          }
          input.CheckLastTagZero();
        }

        /// <summary>
        /// Reads BattleSettings.Descriptor only so that class's static initialization runs before
        /// this type is used; the comparison result is discarded.
        /// </summary>
        static AbilityUsage() {
          object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
        }
      }
    }
    #region Lite runtime methods
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BossInfo(input, extensionRegistry);
    }

    /// <summary>
    /// Fields go out in ascending number order 1, 2, 3. An empty ability list writes nothing, so it
    /// parses back as the cache collection.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, bossId_);
      if (settings_ != null) {
        output.WriteMessage(2, settings_);
      }
      if (abilityUsages_ != null && abilityUsages_.Count > 0) {
        output.WriteMessageArray(3, abilityUsages_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each list element is counted with its own tag and length prefix: two usages of 4 bytes each
    /// add 2 × (1 + 1 + 4) = 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, bossId_);
      if (settings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, settings_);
      }
      if (abilityUsages_ != null) {
        foreach (global::Sh.Settings.BossInfo.Types.AbilityUsage element in abilityUsages_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      BossInfo other = obj as BossInfo;
      if (other == null) return false;
      if (bossId_ != other.bossId_) return false;
      if (settings_ == null && other.settings_ != null || settings_ != null && !settings_.Equals(other.settings_)) return false;
      // Reference-equal lists skip the loop. Otherwise the lengths must match and the elements are
      // compared pairwise in order, so the same usages in a different order are unequal.
      if (abilityUsages_ != other.abilityUsages_) {
        if (abilityUsages_.Count != other.abilityUsages_.Count) return false;
        for (int i = 0; i < abilityUsages_.Count; i++) {
          if (!abilityUsages_[i].Equals(other.abilityUsages_[i])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("bossId", true, bossId_, writer);
      PrintField("settings", true, settings_, writer);
      PrintField("abilityUsages", abilityUsages_, writer);
    }
    #endregion

    public static BossInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override BossInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private BossInfo() { }
    /// <summary>
    /// ReadOnlyCollection wraps the caller's list as a view rather than copying it, so later
    /// changes to that list show through this message; null becomes the cache collection.
    /// </summary>
    public BossInfo(
        int _bossId,
        BossBattleSettings _settings,
        scg::IList<global::Sh.Settings.BossInfo.Types.AbilityUsage> _abilityUsages) {
      bossId_ = _bossId;
      settings_ = _settings;
      if (_abilityUsages != null) {
        abilityUsages_ = new sco::ReadOnlyCollection<global::Sh.Settings.BossInfo.Types.AbilityUsage>(_abilityUsages);
      } else {
        abilityUsages_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BossInfo.Types.AbilityUsage>();
      }
    }

    public BossInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          input.ReadInt32(out bossId_);
          break;
        }
        case 18: {
          settings_ = input.ReadMessage(BossBattleSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 26: {
          // 26 is field 3 length-delimited (3<<3|2). ReadMessageArray takes the tag and the
          // AbilityUsage default instance as its prototype, and its result replaces the whole
          // list.
          abilityUsages_ = input.ReadMessageArray(tag, global::Sh.Settings.BossInfo.Types.AbilityUsage.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      input.CheckLastTagZero();

      // If ReadMessageArray returned null, the cache collection is restored to keep the never-null
      // rule that the Count reads depend on.
      if (abilityUsages_ == null) {
        abilityUsages_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BossInfo.Types.AbilityUsage>();
      }
    }

    /// <summary>
    /// Reads BattleSettings.Descriptor only to run that class's static initialization first; the
    /// result is discarded.
    /// </summary>
    static BossInfo() {
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
  }
  #endregion
}

#endregion Designer generated code
