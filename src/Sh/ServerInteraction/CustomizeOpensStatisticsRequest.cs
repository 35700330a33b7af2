/*
 * Holds a castle customization category and an item id, and converts them to and from the protocol
 * buffer wire format. Both values are fixed once, by the two-argument constructor or by the stream
 * constructor. The type is declared as extension 100 of ClientStatisticsRequest through the Ext
 * field. WriteTo, CalcSerializedSize, Equals and PrintTo all handle category before itemId, which
 * matches field numbers 1 and 2.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CustomizeOpensStatisticsRequest : pb::GeneratedMessageLite<CustomizeOpensStatisticsRequest> {
    /// <summary>
    /// Default message returned by DefaultInstance, with category CUSTOMIZE_FLAG and itemId 0.
    /// </summary>
    private static readonly CustomizeOpensStatisticsRequest defaultInstance = new CustomizeOpensStatisticsRequest(Sh.Settings.CustomizeCastleType.CUSTOMIZE_FLAG, 0);

    private CustomizeOpensStatisticsRequest() {
    }

    public CustomizeOpensStatisticsRequest(Sh.Settings.CustomizeCastleType _category,int _itemId) {
    this.category_=_category;
    this.itemId_=_itemId;

    }

    /// <summary>
    /// Tag 8 is field 1 (category) and tag 16 is field 2 (itemId), both varints. Chaining to this()
    /// runs the field initializers first. A stream without field 1 therefore leaves category at
    /// CUSTOMIZE_FLAG, and one without field 2 leaves itemId at 0.
    /// </summary>
    public CustomizeOpensStatisticsRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) : this() {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early. Any other unrecognised tag is passed to
            // ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadEnum(ref category_);
            break;
          }
          case 16: {
            input.ReadInt32(out itemId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading LocationRequests.Descriptor makes that class's static initializer run before this
    /// type is used. The result is thrown away.
    /// </summary>
    static CustomizeOpensStatisticsRequest() {
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }

    #region Lite runtime methods

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CustomizeOpensStatisticsRequest(input, extensionRegistry);
    }

    public static CustomizeOpensStatisticsRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CustomizeOpensStatisticsRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ExtFieldNumber = 100;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ClientStatisticsRequest, CustomizeOpensStatisticsRequest> Ext;
    
    private readonly int itemId_;
    public int ItemId {
      get { return itemId_; }
    }
    /// <summary>
    /// This initializer runs in both constructor paths. The two-argument constructor then
    /// overwrites it with its argument.
    /// </summary>
    private readonly Sh.Settings.CustomizeCastleType category_ = Sh.Settings.CustomizeCastleType.CUSTOMIZE_FLAG;

    public Sh.Settings.CustomizeCastleType Category {
      get { return category_; }
    }

    /// <summary>
    /// Both fields are always written, including CUSTOMIZE_FLAG and an item id of 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) category_,category_);
      output.WriteInt32(2, itemId_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: a category with numeric value 2 and itemId 300 give 2 bytes for field 1 and 3 bytes
    /// for field 2 (a tag byte plus the two-byte varint of 300), 5 bytes in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Category);
      size += pb::CodedOutputStream.ComputeInt32Size(2, itemId_);
      return size;
    }

    /// <summary>
    /// A constant hash keeps equal messages on equal hashes, as Equals requires.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      CustomizeOpensStatisticsRequest other = obj as CustomizeOpensStatisticsRequest;
      if (other == null)
        return false;
      if (category_ != other.category_) return false;
      if (itemId_ != other.itemId_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("category", true, category_, writer);
      PrintField("itemId", true, itemId_, writer);
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
