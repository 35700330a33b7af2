/*
 * Holds a read-only list of Restriction messages plus an optional OR/AND operator as an immutable
 * protocol-buffer message that can be built directly, parsed from a coded stream, sized, written,
 * compared and printed. Both constructors leave the list non-null, so the size, write and equality
 * code can read it without further checks. The operator's presence flag decides whether it is
 * written, counted in the size, compared and printed. When the flag is unset, OperationType still
 * reads AND. ExtFieldNumber links this type to Restriction under field number 124.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BlockPlayersRestriction : pb::GeneratedMessageLite<BlockPlayersRestriction> {
    /// <summary>
    /// A null operation type is passed, so the default instance reports
    /// HasOperationType as false.
    /// </summary>
    private static readonly BlockPlayersRestriction defaultInstance = new BlockPlayersRestriction(null as scg::IList<global::Sh.Settings.Restriction>, (global::System.Nullable<Types.LogicOperationType>) null);
    /// <summary>
    /// Never null after either constructor: an absent list becomes the shared empty collection from
    /// ReadOnlyCollectionsCache.
    /// </summary>
    private readonly pbc::ReadOnlyCollection<global::Sh.Settings.Restriction> from_;
    private readonly bool hasOperationType;
    /// <summary>
    /// The field initializer supplies AND, so OperationType returns AND whenever no value was
    /// passed in or parsed.
    /// </summary>
    private readonly Types.LogicOperationType operationType_ = Types.LogicOperationType.AND;
    public BlockPlayersRestriction(scg::IList<global::Sh.Settings.Restriction> _from, global::System.Nullable<Types.LogicOperationType> _operationType) {
      // ReadOnlyCollection wraps the caller's list as a view, so later changes to that list stay
      // visible through FromList.
      from_ = _from == null ? pb::ReadOnlyCollectionsCache.Get<Restriction>() : new pbc::ReadOnlyCollection<Restriction>(_from);
      if (_operationType.HasValue) {
        operationType_ = _operationType.Value;
        hasOperationType = true;
      }
    }
    public BlockPlayersRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag is the field number shifted left three bits plus the wire type, so 10 is field 1
      // as a length-delimited value and 16 is field 2 as a varint.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group; any other
            // unrecognised tag is skipped through ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Each occurrence of tag 10 goes to ReadMessageArray, which uses
            // Restriction.DefaultInstance as the prototype for parsing elements.
            from_ = input.ReadMessageArray(tag, Restriction.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            // The presence flag is set only when ReadEnum reports success, so a rejected value
            // leaves HasOperationType false.
            if (input.ReadEnum(ref operationType_)) {
              hasOperationType = true;
            }
            break;
          }
        }
      }
      // Without this step, a stream that has no field 1 would leave the list null.
      if (from_ == null) {
        from_ = pb::ReadOnlyCollectionsCache.Get<Restriction>();
      }
      input.CheckLastTagZero();
    }
    static BlockPlayersRestriction() {
      // Reading this static property makes Sh.Settings.Proto.Restriction run its static
      // initialization before this type is first used; the result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BlockPlayersRestriction(input, extensionRegistry);
    }
    
    public static BlockPlayersRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BlockPlayersRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int ExtFieldNumber = 124;
    public static pb::GeneratedExtensionLite<Restriction, BlockPlayersRestriction> Ext;
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum LogicOperationType {
        OR = 1,
        AND = 2,
      }
      
    }
    #endregion
    
    #region Properties
    
    public bool FromNullOrEmpty {
      get { return from_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.Restriction> FromList {
      get { return from_; }
    }
    
    public bool HasOperationType {
      get { return hasOperationType; }
    }
    public Types.LogicOperationType OperationType {
      get { return operationType_; }
    }

    #endregion
    #region Serialization

    /// <summary>
    /// The list is written as field 1, one length-delimited entry per element in list order, and
    /// the operator as field 2 only when it is present, matching CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (from_ != null && from_.Count > 0) {
        output.WriteMessageArray(1, from_);
      }
      if (hasOperationType) {
        output.WriteEnum(2, (int) operationType_, operationType_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (from_ != null) {
        foreach (Restriction element in from_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (hasOperationType) {
        // For AND (2), this adds 2: one tag byte plus a one-byte varint.
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) OperationType);
      }
      return size;
    }

    #endregion

    /// <summary>
    /// Returns 0 for every instance, so equal messages always share a hash code.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      BlockPlayersRestriction other = obj as BlockPlayersRestriction;
      if (other == null) return false;
      // The same collection object counts as an equal list; otherwise the lists must match in
      // length and element by element, in order.
      if (!ReferenceEquals(from_, other.from_)) {
        if (from_.Count != other.from_.Count) return false;
        for (int i = 0; i < from_.Count; i++) {
          if (!from_[i].Equals(other.from_[i])) return false;
        }
      }
      // Operators are compared only when both messages have one, so two messages without an
      // operator are equal on this field.
      if (hasOperationType != other.hasOperationType ||
          (hasOperationType && !operationType_.Equals(other.operationType_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("from", from_, writer);
      PrintField("operationType", hasOperationType, operationType_, writer);
    }
  }
}
