/*
 * Defines two immutable protocol buffer lite messages: a pair of floats and a from/to pair of
 * ints. Each is built either from explicit values or by reading tags from a coded input stream
 * until the stream ends or an end-group tag appears. Unrecognized fields are passed to the base
 * class during that read. Writing emits both fields unconditionally in field order, and the size
 * calculation mirrors those writes. Each type keeps one shared default instance whose fields are
 * zero.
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
  public sealed class PairFloat : pb::GeneratedMessageLite<PairFloat> {
    private PairFloat() { }
    private static readonly PairFloat defaultInstance = new PairFloat(0F, 0F);

    /// <summary>
    /// Touching Common.Descriptor makes that type's static initialization run before PairFloat is
    /// used; the comparison result itself is discarded.
    /// </summary>
    static PairFloat() {
      object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null);
    }

    public PairFloat(float _x, float _y) {
      x_ = _x;
      y_ = _y;
    }

    /// <summary>
    /// Tag 13 is field 1 with wire type 5 (fixed 32-bit), (1 &lt;&lt; 3) | 5, and tag 21 is field
    /// 2, (2 &lt;&lt; 3) | 5. A zero tag is rejected, a field seen twice keeps its last value, and
    /// an absent field stays 0.
    /// </summary>
    public PairFloat(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            // An end-group tag closes this message when it is embedded as a group, so parsing
            // returns here without reading further input.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          case 13:
            input.ReadFloat(out x_);
            break;
          case 21:
            input.ReadFloat(out y_);
            break;
        }
      }
      input.CheckLastTagZero();
    }

    private readonly float x_;
    private readonly float y_;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PairFloat(input, extensionRegistry);
    }

    public static PairFloat DefaultInstance {
      get { return defaultInstance; }
    }

    public override PairFloat DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public float X {
      get { return x_; }
    }

    public float Y {
      get { return y_; }
    }

    /// <summary>
    /// Both fields are written even when zero, so the output always carries field 1 and then field
    /// 2.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int _size = SerializedSize;
      output.WriteFloat(1, X);
      output.WriteFloat(2, Y);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each float costs one tag byte plus four data bytes, so this returns 10 whatever the values
    /// are.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeFloatSize(1, X);
      size += pb::CodedOutputStream.ComputeFloatSize(2, Y);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      PairFloat other = obj as PairFloat;
      if (other == null) return false;
      if (X != other.X) return false;
      if (Y != other.Y) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("x", true, X, writer);
      PrintField("y", true, Y, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class IntChange : pb::GeneratedMessageLite<IntChange> {
    private IntChange() { }
    private static readonly IntChange defaultInstance = new IntChange(0, 0);

    /// <summary>
    /// As in PairFloat, forces Common's static initialization before IntChange is used.
    /// </summary>
    static IntChange() {
      object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null);
    }

    public IntChange(int _from, int _to) {
      from_ = _from;
      to_ = _to;
    }

    /// <summary>
    /// Tags 8 and 16 are fields 1 and 2 with wire type 0 (varint), (1 &lt;&lt; 3) | 0 and (2
    /// &lt;&lt; 3) | 0; other tags follow the same handling as PairFloat's reader.
    /// </summary>
    public IntChange(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          case 8:
            input.ReadInt32(out from_);
            break;
          case 16:
            input.ReadInt32(out to_);
            break;
        }
      }
      input.CheckLastTagZero();
    }

    private readonly int from_;
    private readonly int to_;

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new IntChange(input, extensionRegistry);
    }

    public static IntChange DefaultInstance {
      get { return defaultInstance; }
    }

    public override IntChange DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int From {
      get { return from_; }
    }

    public int To {
      get { return to_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int _size = SerializedSize;
      output.WriteInt32(1, From);
      output.WriteInt32(2, To);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Int32 varints vary in length: From = 1 and To = 300 give 1 + 1 and 1 + 2 bytes, a total of
    /// 5, while a negative value is sign-extended and takes ten data bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, From);
      size += pb::CodedOutputStream.ComputeInt32Size(2, To);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Equality compares only From and To by value; null or any object that is not an IntChange
    /// compares false.
    /// </summary>
    public override bool Equals(object obj) {
      IntChange other = obj as IntChange;
      if (other == null) return false;
      if (From != other.From) return false;
      if (To != other.To) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("from", true, From, writer);
      PrintField("to", true, To, writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
