/*
 * Holds an immutable protocol-buffer message with an int id (field 1) and an optional int grade
 * (field 2). Instances are built either from an id and a nullable grade, or by parsing a coded
 * stream until it ends or an end-group tag appears. Serialization always writes id but writes
 * grade only when it was set, and SerializedSize recomputes the size on every call.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AbilityRef : pb::GeneratedMessageLite<AbilityRef> {
    private static readonly AbilityRef defaultInstance;

    private readonly int id_;
    private readonly bool hasGrade;
    /// <summary>
    /// Grade reads 1 when no grade was given or parsed, while HasGrade stays false.
    /// </summary>
    private readonly int grade_ = 1;

    private AbilityRef() { }

    public AbilityRef(int _id, int? _grade)
    {
        id_ = _id;
        if (_grade != null)
        {
            grade_ = _grade.Value;
            hasGrade = true;
        }
    }


    public AbilityRef(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      : this() {
      uint tag;
      // Each tag is the field number shifted left three bits plus wire type 0 (varint), so field 1
      // gives tag 8 and field 2 gives tag 16.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is nested as a group, and any other
            // unrecognized tag is skipped.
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
          case 16: {
            // HasGrade becomes true once field 2 is read.
            hasGrade = input.ReadInt32(out grade_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static AbilityRef() {
      defaultInstance = new AbilityRef(0, null);
      // Reading Abilities.Descriptor triggers that type's static initialization, and the
      // comparison result is discarded.
      object.ReferenceEquals(Abilities.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
    {
      return new AbilityRef(input, extensionRegistry);
    }

    public static AbilityRef DefaultInstance {
      get { return defaultInstance; }
    }

    public override AbilityRef DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Id {
      get { return id_; }
    }

    public bool HasGrade {
      get { return hasGrade; }
    }
    public int Grade {
      get { return grade_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      if (hasGrade) {
        output.WriteInt32(2, grade_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      }
      if (hasGrade) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, grade_);
      }
      return size;
    }
    /// <summary>
    /// Every instance hashes to 0, which is consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      AbilityRef other = obj as AbilityRef;
      if (other == null) {
        return false;
      }
      
      if (id_ != other.id_) return false;
      // Grades are compared only when both instances have one, so two unset grades are equal.
      if (hasGrade != other.hasGrade || hasGrade && !grade_.Equals(other.grade_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("grade", hasGrade, grade_, writer);
    }
  }

  #endregion
  
}
