/*
 * Holds one immutable spell settings record in protocol-buffer lite form: two integer ids, a name,
 * an icon and a read-only list of nested Grade records, each pairing a throne value with a grade
 * value. Instances come from the value constructor or from the stream constructor, which decodes
 * field tags until input ends. WriteTo and CalcSerializedSize encode the same field numbers 1 to 5
 * back out. Fields are readonly and set only in constructors, so one instance can be shared,
 * including the static default built from zeros, nulls and an empty list. Equality compares every
 * field, and compares the grade lists element by element.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CrusadeSpell : pb::GeneratedMessageLite<CrusadeSpell> {
      /// <summary>
      /// Leaves the scalar fields at zero and null and gives grades_ the library's cached empty
      /// collection, so the list is not null on this path.
      /// </summary>
      private CrusadeSpell() {
        grades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CrusadeSpell.Types.Grade>();
      }
      /// <summary>
      /// Shared default built through the value constructor: both ids 0, name and icon null, and
      /// grades the cached empty collection because the list argument is null.
      /// </summary>
      private static readonly CrusadeSpell defaultInstance = new CrusadeSpell(0, 0, null, null, null);

      static CrusadeSpell() {
        // Reads Crusade.Descriptor only so that type is initialized before this one is used; the
        // comparison result is discarded.
        object.ReferenceEquals(global::Sh.Settings.Crusade.Descriptor, null);
      }
      
  public CrusadeSpell(int _id, int _abilityId, string _name, string _icon, scg::IList<global::Sh.Settings.CrusadeSpell.Types.Grade> _grades) {
    id_ = _id;
    abilityId_ = _abilityId;
    name_ = _name;
    icon_ = _icon;
    // A null list becomes the shared empty collection; otherwise the caller's list is wrapped, not
    // copied, so later changes the caller makes to that list show through GradesList.
    grades_ = _grades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CrusadeSpell.Types.Grade>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CrusadeSpell.Types.Grade>(_grades);
  }
  public CrusadeSpell(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
    uint tag;
    // Tags combine field number and wire type as number*8+type: 8 is field 1 varint, 16 is field 2
    // varint, and 26, 34 and 42 are fields 3, 4 and 5 length-delimited. ReadTag returns false at
    // end of input, which ends the loop.
    while (input.ReadTag(out tag)) {
      switch (tag) {
        case 0: {
          // Zero is never a valid tag because field numbers start at 1, so it means corrupt input.
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            
            return;
          }
          // Any other tag goes to the base class instead of failing, whether it carries an
          // undeclared field number or a known number with another wire type, such as field 1
          // length-delimited (tag 10).
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        case 8: {
          input.ReadInt32(out id_);
          break;
        }
        case 16: {
          input.ReadInt32(out abilityId_);
          break;
        }
        case 26: {
          input.ReadString(out name_);
          break;
        }
        case 34: {
          input.ReadString(out icon_);
          break;
        }
        case 42: {
          // Each tag-42 read assigns a new collection to grades_, replacing whatever an earlier
          // read stored.
          grades_ = input.ReadMessageArray<global::Sh.Settings.CrusadeSpell.Types.Grade>(tag, global::Sh.Settings.CrusadeSpell.Types.Grade.DefaultInstance, extensionRegistry);;
          break;
        }
      }
    }
    
    // A stream with no field 5 never assigns grades_, which starts null in this constructor, so it
    // gets the cached empty collection.
    if (grades_ == null) {
      grades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CrusadeSpell.Types.Grade>();
    }
    input.CheckLastTagZero();
  }
      
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new CrusadeSpell(input, extensionRegistry);
      }
      
      public static CrusadeSpell DefaultInstance {
        get {
          return defaultInstance;
        }
      }

      public override CrusadeSpell DefaultInstanceForType {
        get {
          return DefaultInstance;
        }
      }
      
      private readonly int id_;
      public int Id {
        get {
          return id_;
        }
      }
      
      private readonly int abilityId_;
      public int AbilityId {
        get {
          return abilityId_;
        }
      }
      
      private readonly string name_;
      public string Name {
        get {
          return name_;
        }
      }
      
      private readonly string icon_;
      public string Icon {
        get {
          return icon_;
        }
      }
      
      /// <summary>
      /// True only when the list has no elements; it reads Count directly.
      /// </summary>
      public bool GradesNullOrEmpty {
        get {
          return grades_.Count == 0;
        }
      }
      private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CrusadeSpell.Types.Grade> grades_ = null;
      public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.CrusadeSpell.Types.Grade> GradesList {
        get {
          return grades_;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        // Scalars are written every time, even when zero, while field 5 is skipped for an empty
        // list; CalcSerializedSize adds nothing for an empty list, so the two agree.
        output.WriteInt32(1, Id);
        output.WriteInt32(2, AbilityId);
        output.WriteString(3, Name);
        output.WriteString(4, Icon);
        if (grades_ != null && grades_.Count > 0) {
          output.WriteMessageArray(5, grades_);
        }
        
      }
      
      public override int SerializedSize {
        get {
          return CalcSerializedSize();
        }
      }
      
      private int CalcSerializedSize() {
        int size = 0;
        // Each int32 costs one tag byte plus its varint, so Id 5 takes 1+1=2 bytes and a negative
        // value takes 10 varint bytes; a string adds tag, length and UTF-8 bytes, so Name "abc"
        // counts 1+1+3=5.
        size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
        size += pb::CodedOutputStream.ComputeInt32Size(2, AbilityId);
        size += pb::CodedOutputStream.ComputeStringSize(3, Name);
        size += pb::CodedOutputStream.ComputeStringSize(4, Icon);
        if (grades_ != null) {
          foreach (global::Sh.Settings.CrusadeSpell.Types.Grade element in grades_) {
            size += pb::CodedOutputStream.ComputeMessageSize(5, element);
          }
        }
        return size;
      }
      
      /// <summary>
      /// Every instance returns the same hash, which keeps equal objects hashing alike whatever
      /// their field values.
      /// </summary>
      public override int GetHashCode() {
        return 0;
      }
      
      public override bool Equals(object obj) {
        var other = obj as global::Sh.Settings.CrusadeSpell;
        if (other == null) { return false; }
        if (Id != other.Id) return false;
        if (AbilityId != other.AbilityId) return false;
        // String != compares contents, so two separately decoded names with the same text are
        // equal.
        if (Name != other.Name) return false;
        if (Icon != other.Icon) return false;
        // The same list object, including the shared empty collection, skips the walk; otherwise
        // counts must match and grades are compared in order with Grade.Equals.
        if (grades_ != other.grades_) {
          if (grades_.Count != other.grades_.Count) { return false; }
          for (int ix=0; ix < grades_.Count; ix++) {
            if (!grades_[ix].Equals(other.grades_[ix])) { return false; }
          }
        }
        
        return true;
      }
      
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("id", true, Id, writer);
        PrintField("abilityId", true, AbilityId, writer);
        PrintField("name", true, Name, writer);
        PrintField("icon", true, Icon, writer);
        // Scalars are passed with true so they always print, and the grade list uses the
        // collection overload.
        PrintField("grades", grades_, writer);
      }
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Grade : pb::GeneratedMessageLite<Grade> {
          private Grade() {
          }
          private static readonly Grade defaultInstance = new Grade(0, 0);

          static Grade() {
            object.ReferenceEquals(global::Sh.Settings.Crusade.Descriptor, null);
          }
          
        public Grade(int _throne, int _grade) {
          throne_ = _throne;
          grade_ = _grade;
        }
        public Grade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out throne_);
                break;
              }
              case 16: {
                input.ReadInt32(out grade_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
          
          public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new Grade(input, extensionRegistry);
          }
          
          public static Grade DefaultInstance {
            get {
              return defaultInstance;
            }
          }

          public override Grade DefaultInstanceForType {
            get {
              return DefaultInstance;
            }
          }
          
          private readonly int throne_;
          public int Throne {
            get {
              return throne_;
            }
          }
          
          private readonly int grade_;
          public int Grade_ {
            get {
              return grade_;
            }
          }
          
          public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            // Both fields are always written, so a default Grade still encodes as 4 bytes: two
            // one-byte tags and two one-byte zero varints.
            output.WriteInt32(1, Throne);
            output.WriteInt32(2, Grade_);
            
          }
          
          public override int SerializedSize {
            get {
              return CalcSerializedSize();
            }
          }
          
          private int CalcSerializedSize() {
            int size = 0;
            size += pb::CodedOutputStream.ComputeInt32Size(1, Throne);
            size += pb::CodedOutputStream.ComputeInt32Size(2, Grade_);
            return size;
          }
          
          public override int GetHashCode() {
            return 0;
          }
          
          public override bool Equals(object obj) {
            var other = obj as global::Sh.Settings.CrusadeSpell.Types.Grade;
            if (other == null) { return false; }
            if (Throne != other.Throne) return false;
            // Only the two integers are compared; fields passed to ParseUnknownField take no part
            // in this comparison.
            if (Grade_ != other.Grade_) return false;
            return true;
          }
          
          public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("throne", true, Throne, writer);
            PrintField("grade", true, Grade_, writer);
          }
        }

      }
      #endregion
      
    }

    #endregion
    
}

#endregion Designer generated code
