/*
 * Defines a descriptor holder in Sh.Settings.Proto and an immutable protobuf lite message,
 * Sh.Settings.CollectionCard, that holds an int id and icon and name strings. The message is built
 * from values or parsed from a coded stream, and it writes fields 1 to 3 in the order it reads
 * them. Its static constructor touches the holder's Descriptor so that class is initialized first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Static variables
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CollectionCard {
    /// <summary>
    /// Descriptor stays null. The message's static constructor reads it to force initialization,
    /// and RegisterAllExtensions registers nothing.
    /// </summary>
    internal static readonly object Descriptor;
    
    static CollectionCard() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}
#endregion Static variables
#region Messages
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CollectionCard : pb::GeneratedMessageLite<CollectionCard> {
    /// <summary>
    /// The default card has id 0 and null strings.
    /// </summary>
    private static readonly CollectionCard defaultInstance = new CollectionCard(0, (string)null, (string)null);

    private readonly int id_;
    private readonly string icon_;
    private readonly string name_;
    private CollectionCard () {}
    public CollectionCard (int _id, string _icon, string _name) {
      id_ = _id;
      icon_ = _icon;
      name_ = _name;
    }
    
    /// <summary>
    /// Tag 8 is field 1 as a varint; tags 18 and 26 are fields 2 and 3 as length-delimited strings.
    /// Other tags go to ParseUnknownField, and a repeated tag keeps its last value.
    /// </summary>
    public CollectionCard(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            input.ReadString(out icon_);
            break;
          }
          case 26: {
            input.ReadString(out name_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static CollectionCard() {
      // The holder shares the message's simple name, so it must be fully qualified here; a bare
      // CollectionCard inside this class would resolve to the message class itself.
      object.ReferenceEquals(global::Sh.Settings.Proto.CollectionCard.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CollectionCard(input, extensionRegistry);
    }

    public static CollectionCard DefaultInstance {
      get { return defaultInstance; }
    }

    public override CollectionCard DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    
    public string Icon {
      get { return icon_; }
    }
    
    public string Name {
      get { return name_; }
    }
    
    /// <summary>
    /// All three fields are written without zero or null checks, under the same field numbers and
    /// in the same order that CalcSerializedSize counts.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteString(2, icon_);
      output.WriteString(3, name_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Example: an id of 5 adds 2 bytes, one for the tag and one for the varint.
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeStringSize(2, icon_);
      size += pb::CodedOutputStream.ComputeStringSize(3, name_);
      return size;
    }
    /// <summary>
    /// Every card hashes to 0, consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      CollectionCard other = obj as CollectionCard;
      if (other == null)
        return false;
      // Ids compare as integers and strings compare by value through string ==, so two cards built
      // separately from the same id, icon and name are equal.
      if (id_ != other.id_) return false;
      if (icon_ != other.icon_) return false;
      if (name_ != other.name_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("name", true, name_, writer);
    }
  }
  #endregion
  
}

#endregion Designer generated code
