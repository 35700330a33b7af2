/*
 * Describes one point by its id and the list of FoodPrices entries for it, as an immutable
 * protocol buffers message. Parsing fills the list from repeated field 3. Both constructors fall
 * back to a shared empty collection, so foodPrices_ is non-null afterwards and
 * FoodPricesNullOrEmpty can read Count directly. SeasonZoneSettings holds these in its own list.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.Settings {
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class PointSettings : pb::GeneratedMessageLite<PointSettings> {
  private static readonly PointSettings defaultInstance;
  
  private PointSettings() {
    foodPrices_ = pb::ReadOnlyCollectionsCache.Get<FoodPrices>();
  }
  
  private readonly int pointId_;
  private readonly sco::ReadOnlyCollection<FoodPrices> foodPrices_;

  static PointSettings() {
    defaultInstance = new PointSettings(0, null);
    object.ReferenceEquals(global::Sh.Settings.Proto.SeasonEvents.Descriptor, null);
  }

  public override bool Equals(object obj) {
    PointSettings other = obj as PointSettings;
    if (other == null) return false;
    if (pointId_ != other.pointId_) return false;
    // Equal references, including the shared empty collection, skip the loop. Otherwise the lists
    // must match in length and, element by element in order, through FoodPrices.Equals.
    if (foodPrices_ != other.foodPrices_) {
      if (foodPrices_.Count != other.foodPrices_.Count) return false;
      for (int i = 0; i < foodPrices_.Count; i++) {
        if (!foodPrices_[i].Equals(other.foodPrices_[i])) return false;
      }
    }
    return true;
  }
  
  public override int GetHashCode() {
    return 0;
  }

  #region Parsing Constructor
  public PointSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          input.ReadInt32(out pointId_);
          break;
        }
        // Tag 26 is field 3 with the length-delimited wire type (3*8+2). Each occurrence replaces
        // foodPrices_ with the collection ReadMessageArray returns.
        case 26: {
          foodPrices_ = input.ReadMessageArray<FoodPrices>(tag, FoodPrices.DefaultInstance, extensionRegistry);
          break;
        }
      }
    }
    
    // The parsing constructor does not run the private constructor, so a stream lacking field 3
    // would otherwise leave the list null.
    if (foodPrices_ == null) {
      foodPrices_ = pb::ReadOnlyCollectionsCache.Get<FoodPrices>();
    }
    input.CheckLastTagZero();
  }
  public override pb::IMessageLite Create(pb::ICodedInputStream input,
      pb::ExtensionRegistry extensionRegistry) {
    return new PointSettings(input, extensionRegistry);
  }
  #endregion
  public PointSettings(int _pointId,scg::IList<FoodPrices> _foodPrices){
    pointId_=_pointId;
    // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to that
    // list show through FoodPricesList.
    foodPrices_ = _foodPrices == null ? pb::ReadOnlyCollectionsCache.Get<FoodPrices>() : new sco::ReadOnlyCollection<FoodPrices>(_foodPrices);
  }
  public static PointSettings DefaultInstance {
    get { return defaultInstance; }
  }
  
  public override PointSettings DefaultInstanceForType {
    get { return DefaultInstance; }
  }
  
  
  public int PointId {
    get { return pointId_; }
  }
  
  public bool FoodPricesNullOrEmpty {
    get { return foodPrices_.Count == 0; }
  }
  public sco::ReadOnlyCollection<FoodPrices> FoodPricesList {
    get { return foodPrices_; }
  }
  
  public override void WriteTo(pb::ICodedOutputStream output) {
    CalcSerializedSize();
    output.WriteInt32(1, pointId_);
    // pointId is always written, but field 3 is skipped for an empty list. CalcSerializedSize
    // agrees, because its loop adds nothing for an empty list.
    if (foodPrices_ != null && foodPrices_.Count > 0) {
      output.WriteMessageArray<FoodPrices>(3, foodPrices_);
    }
  }
  public override int SerializedSize {
    get { return CalcSerializedSize(); }
  }
  private int CalcSerializedSize() {
    int size = 0;
    size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
    if (foodPrices_ != null) {
      foreach (FoodPrices element in foodPrices_) {
        // Each entry adds a tag byte, its length as a varint and its own size. An entry of 5 bytes
        // adds 1+1+5 = 7.
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
    }
    return size;
  }
  #region Printing
  
  public override void PrintTo(global::System.Text.StringBuilder writer) {
    PrintField("pointId", true, pointId_, writer);
    PrintField("foodPrices", foodPrices_, writer);
  }
  #endregion
}
}
