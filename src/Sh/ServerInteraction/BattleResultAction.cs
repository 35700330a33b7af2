/*
 * Holds one battle outcome, an enum result plus a read-only list of unit health entries, as an
 * immutable protocol buffer lite message carried as an extension of BaseAction under field number
 * 118. Instances come either from the public constructor or from the stream constructor, which
 * reads tag 8 as the result and tag 18 as the health list. WriteTo and CalcSerializedSize emit and
 * measure the same two fields in the same order. The default instance, and parsing that reaches
 * the end of input without health entries, both hold a shared empty collection rather than a null
 * list.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleResultAction : GeneratedMessageLite<BattleResultAction> {
    /// <summary>
    /// Passing null for the list goes through the public constructor's null branch, so the shared
    /// default ends up with the cached empty collection.
    /// </summary>
    private static readonly BattleResultAction defaultInstance = new BattleResultAction(global::Sh.Settings.BattleResultType.WIN, null);
    public static BattleResultAction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BattleResultAction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// The extension field number for this message on BaseAction; the four action types here use
    /// 116 to 119.
    /// </summary>
    public const int ExtFieldNumber = 118;

    /// <summary>
    /// The initializer value survives parsing when the input has no tag 8, because the stream
    /// constructor only overwrites this field when that tag appears.
    /// </summary>
    private readonly global::Sh.Settings.BattleResultType result_ = global::Sh.Settings.BattleResultType.WIN;
    private readonly ReadOnlyCollection<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth> unitsHealth_;
    
    private BattleResultAction() {
      unitsHealth_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth>();
    }

    public BattleResultAction(global::Sh.Settings.BattleResultType _result, IList<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth> _unitsHealth) {
      result_ = _result;
      // ReadOnlyCollection wraps the caller's list without copying it, so later changes to that
      // list show through this message.
      unitsHealth_ = _unitsHealth == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth>() : new ReadOnlyCollection<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth>(_unitsHealth);
    }

    public BattleResultAction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Reads tags until the input runs out; each tag decides which field the following bytes
      // belong to.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // A zero tag is never valid protobuf input, so parsing stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was read as a group inside an enclosing message,
            // so parsing ends here and the enclosing reader continues.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields this class does not know are handed to the base class rather than rejected.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is (1 << 3) | 0, field 1 with varint wire type, which is the result enum.
          case 8: {
          input.ReadEnum(ref result_);
            break;
          }
          // Tag 18 is (2 << 3) | 2, field 2 as length-delimited messages; the collection that the
          // reader returns replaces the field.
          case 18: {
            unitsHealth_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Without any tag 18, this falls back to the cached empty collection so that callers see a
      // Count of 0.
      if (unitsHealth_ == null) {
        unitsHealth_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth>();
      }
      input.CheckLastTagZero();
    }

    public static pb.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseAction, global::Sh.ServerInteraction.BattleResultAction> Ext;
    /// <summary>
    /// Reading Battle.Descriptor makes C# run Battle's static initializer before this class is
    /// first used; the comparison result is discarded.
    /// </summary>
    static BattleResultAction() { object.ReferenceEquals(Battle.Descriptor, null); }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BattleResultAction(input, extensionRegistry);
    }
    
    public global::Sh.Settings.BattleResultType Result {
      get { return result_; }
    }

    public bool UnitsHealthNullOrEmpty {
      get { return unitsHealth_.Count == 0; }
    }

    public ReadOnlyCollection<global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth> UnitsHealthList {
      get { return unitsHealth_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The result is written even when it equals the default, so every serialized message holds
      // field 1.
      output.WriteEnum(1, (int) result_, result_);
      // An empty list writes nothing, which matches CalcSerializedSize adding nothing for it.
      if (unitsHealth_ != null && unitsHealth_.Count > 0) {
        output.WriteMessageArray(2, unitsHealth_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // An enum value from 0 to 127 costs 2 bytes here: one tag byte and one varint byte. Each
      // health element then adds its tag, its length prefix and its own size.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
      if (unitsHealth_ != null) {
        foreach (global::Sh.ServerInteraction.ClientBattleResult.Types.UnitHealth element in unitsHealth_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      // Every instance returns the same hash, so equal instances always share a hash, and
      // hash-based collections tell instances apart only through Equals.
      return 0;
    }

		public override bool Equals(object obj) {
			BattleResultAction other = obj as BattleResultAction;
      if (other == null) {
        return false;
      }
      if (result_ != other.result_) { return false; }
      // When both messages share the same collection reference, the element comparison is skipped;
      // otherwise the lists must match in count and pairwise Equals, in order.
      if (unitsHealth_ != other.unitsHealth_) {
        if (unitsHealth_.Count != other.unitsHealth_.Count) {
          return false;
        }
        for (int ix = 0; ix < unitsHealth_.Count; ix++) {
          if (!unitsHealth_[ix].Equals(other.unitsHealth_[ix])) {
            return false;
          }
        }
      }
      return true;
		}
		
    public override void PrintTo(System.Text.StringBuilder writer) {
      // Appends each field under its name to the writer.
      PrintField("result", true, result_, writer);
      PrintField("unitsHealth", unitsHealth_, writer);
    }

  }
}
