/*
 * Holds one group of presents as an immutable protocol-buffer message with three fields: an
 * integer id (field 1), a repeated list of Present messages (field 2) and an optional temporary
 * flag (field 4) kept alongside a presence bit. Instances come from the public constructor, from
 * the stream constructor that decodes wire data, or from Create, which forwards to that stream
 * constructor. WriteTo and CalcSerializedSize visit the same fields in the same order under the
 * same presence rules. Equals compares field by field and treats an unset temporary flag as
 * different from a set one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {

  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PresentGroup : pb::GeneratedMessageLite<PresentGroup> {
    private PresentGroup() {
      presents_ = pb::ReadOnlyCollectionsCache.Get<Present>();
    }
    /// <summary>
    /// A null _presents becomes an empty collection, so PresentsList is not null after this
    /// constructor; a non-null list is wrapped rather than copied, so later changes to the caller's
    /// list show through.
    /// </summary>
    public PresentGroup(int _id, scg::IList<global::Sh.Settings.Present> _presents, bool? _temporary) {
      id_ = _id;
      presents_ = _presents == null ? pb::ReadOnlyCollectionsCache.Get<Present>() : new ReadOnlyCollection<Present>(_presents);
      // A null _temporary leaves HasTemporary false; passing false marks the flag present with
      // value false, and WriteTo then writes it as field 4.
      if (_temporary != null) { temporary_ = (bool) _temporary; hasTemporary = true; }
    }
    public PresentGroup(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Each tag is (field << 3) | wire type: 8 is field 1 as a varint, 18 is field 2
        // length-delimited, and 32 is field 4 as a varint.
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is nested as a group; any other
            // unrecognised tag is skipped through ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            presents_ = input.ReadMessageArray<global::Sh.Settings.Present>(tag, global::Sh.Settings.Present.DefaultInstance, extensionRegistry);
            break;
          }
          case 32: {
            hasTemporary = input.ReadBool(out temporary_);
            break;
          }
        }
      }
      // When no field 2 arrived, presents_ is set to an empty collection, so a decoded message
      // without presents matches the constructed form.
      if (presents_ == null) {
        presents_ = pb::ReadOnlyCollectionsCache.Get<Present>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Reading Proto.Present.Descriptor makes that class's static constructor run before this type
    /// is used; the comparison result is discarded.
    /// </summary>
    static PresentGroup() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Present.Descriptor, null);
    }
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.PresentGroup(input, extensionRegistry);
    }
    
    /// <summary>
    /// Passing null rather than false leaves temporary unset. The default instance therefore
    /// omits field 4 and reports HasTemporary false.
    /// </summary>
    private static readonly PresentGroup defaultInstance = new PresentGroup(0, null, null);
    public static PresentGroup DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PresentGroup DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Fields
    #region id

    private readonly int id_;
    public int Id {
      get { return id_; }
    }

    #endregion
    #region presents

    private readonly ReadOnlyCollection<global::Sh.Settings.Present> presents_;
    public bool PresentsNullOrEmpty {
      get { return presents_.Count == 0; }
    }
    public ReadOnlyCollection<global::Sh.Settings.Present> PresentsList {
      get { return presents_; }
    }

    #endregion
    #region temporary

    private readonly bool hasTemporary = false;
    private readonly bool temporary_ = false;
    public bool HasTemporary {
      get { return hasTemporary; }
    }
    public bool Temporary {
      get { return temporary_; }
    }

    #endregion
    #endregion
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Id is written even when it is 0. ComputeInt32Size gives 2 bytes then, one tag byte and one
      // value byte, while a negative id takes 11 bytes.
      output.WriteInt32(1, id_);
      if (presents_ != null && presents_.Count > 0) {
        output.WriteMessageArray(2, presents_);
      }
      if (hasTemporary) {
        output.WriteBool(4, temporary_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (presents_ != null) {
        foreach (global::Sh.Settings.Present element in PresentsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (hasTemporary) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, temporary_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      PresentGroup other = obj as PresentGroup;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      // When both instances refer to the same list object, the element comparison is skipped.
      if (presents_ != other.presents_) {
        if (presents_.Count != other.presents_.Count) { return false; }
        for (int ix = 0; ix < presents_.Count; ix++) {
          if (!presents_[ix].Equals(other.presents_[ix])) return false;
        }
      }
      // The temporary values are compared only when both are set, so an unset flag differs from a
      // set false.
      if (hasTemporary != other.hasTemporary || (hasTemporary && !temporary_.Equals(other.temporary_))) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("presents", presents_, writer);
      PrintField("temporary", hasTemporary, temporary_, writer);
    }
  }
  #endregion
}
