/*
 * Describes how something yields a resource over time: the ResourceType produced, an optional
 * UnitStatInfluence message, an hourly rate, a capacity, an optional collect threshold and a sound
 * name, serialized as protocol buffer fields 1 to 6. The type is also tied to Room messages as
 * extension field 100 through the static Ext. After construction the fields stay fixed, apart from
 * a per-second rate that is derived from the hourly figure on first access and then cached. The
 * threshold carries a presence flag that decides whether it is written, compared and printed.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using Sh;
using Sh.Settings.Proto;
namespace Sh.Settings {

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ProductionArticle : pb::GeneratedMessageLite<ProductionArticle> {
        private ProductionArticle() { }
        static ProductionArticle() {
            // Forces static initialization of the Room descriptor class before this type is used.
            object.ReferenceEquals(global::Sh.Settings.Proto.Room.Descriptor, null);
        }
      
        /// <summary>
        /// Default: MANA, no stat influence, zero rate and capacity, threshold 30 marked present,
        /// and a null sound.
        /// </summary>
        private static readonly ProductionArticle defaultInstance = new ProductionArticle(ResourceType.MANA, null, 0, 0, 30, null);

        public const int ExtFieldNumber = 100;
        /// <summary>
        /// Static extension descriptor tying this message to Room under ExtFieldNumber; as a public
        /// mutable static it stays null until something assigns it.
        /// </summary>
        public static pb::GeneratedExtensionLite<global::Sh.Settings.Room, global::Sh.Settings.ProductionArticle> Ext;

        private readonly global::Sh.Settings.ResourceType producibleResource_ = global::Sh.Settings.ResourceType.MANA;
        private readonly global::Sh.Settings.UnitStatInfluence unitStatInfluence_;
        private readonly int productionPerHour_ = 0;
        private readonly int capacity_ = 0;
        private readonly bool hasCollectThreshold = false;
        private readonly int collectThreshold_ = 30;
        /// <summary>
        /// The "click" default survives only through the parsing constructor when field 6 is
        /// absent; the value constructor overwrites it, even with null.
        /// </summary>
        private readonly string collectSound_ = "click";
      
        /// <summary>
        /// Passing null for _collectThreshold keeps 30 with HasCollectThreshold false;
        /// _unitStatInfluence may be null, in which case field 2 is skipped when writing.
        /// </summary>
        public ProductionArticle(global::Sh.Settings.ResourceType _producibleResource, global::Sh.Settings.UnitStatInfluence _unitStatInfluence, int _productionPerHour, int _capacity, int? _collectThreshold, string _collectSound) {
            producibleResource_ = _producibleResource;
            unitStatInfluence_ = _unitStatInfluence;
            productionPerHour_ = _productionPerHour;
            capacity_ = _capacity;
            if (_collectThreshold != null) {
                collectThreshold_ = _collectThreshold.Value;
                hasCollectThreshold = true;
            }
            collectSound_ = _collectSound;
        }
      
        public ProductionArticle(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            uint tag;
            while (input.ReadTag(out tag)) {
                {
                    // Tag 8 is the enum field 1, 18 the message field 2, 24, 32 and 40 the varint
                    // fields 3 to 5, and 50 the string field 6.
                    switch(tag) {
                        case 0:

                            throw pb::InvalidProtocolBufferException.InvalidTag();
                        default: {
                            if (pb::WireFormat.IsEndGroupTag(tag)) {
                                input.CheckLastTagZero();
                                return;
                            }
                            ParseUnknownField(input, extensionRegistry, tag);
                            break;
                        }
                        case 8: {
                            input.ReadEnum(ref producibleResource_);
                            break;
                        }
                        case 18: {
                            // A second occurrence of field 2 replaces the earlier message rather
                            // than merging with it.
                            unitStatInfluence_ = input.ReadMessage(global::Sh.Settings.UnitStatInfluence.DefaultInstance, extensionRegistry);
                            break;
                        }
                        case 24: {
                            input.ReadInt32(out productionPerHour_);
                            break;
                        }
                        case 32: {
                            input.ReadInt32(out capacity_);
                            break;
                        }
                        case 40: {
                            // The flag takes the read's result, so a stream without field 5 leaves
                            // the threshold at 30 but marked absent.
                            hasCollectThreshold = input.ReadInt32(out collectThreshold_);
                            break;
                        }
                        case 50: {
                            input.ReadString(out collectSound_);
                            break;
                        }
                    }
                }
            }
            input.CheckLastTagZero();
        }
      
        /// <summary>
        /// Cache for ProductionPerSecond; as a nullable struct, null means not yet computed. First
        /// reads on several threads may each compute the same value.
        /// </summary>
        private global::Sh.Rational? _productionPerSecond = null;
        /// <summary>
        /// Turns the hourly rate into a per-second fraction, productionPerHour/3600: 7200 per hour
        /// gives Rational(7200, 3600), which is 2 per second.
        /// </summary>
        public global::Sh.Rational ProductionPerSecond{
            get {
                if(_productionPerSecond == null){
                    _productionPerSecond = new global::Sh.Rational(productionPerHour_, 3600);
                }

                return _productionPerSecond.Value;
            }
        }
      
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return new ProductionArticle(input, extensionRegistry);
        }

        public static ProductionArticle DefaultInstance {
            get { return defaultInstance; }
        }
      
        public override ProductionArticle DefaultInstanceForType {
            get { return DefaultInstance; }
        }
      
        #region Accessors
      
        public global::Sh.Settings.ResourceType ProducibleResource {
            get { return producibleResource_; }
        }

        public global::Sh.Settings.UnitStatInfluence UnitStatInfluence {
            get { return unitStatInfluence_; }
        }

        public int ProductionPerHour {
            get { return productionPerHour_; }
        }

        public int Capacity {
            get { return capacity_; }
        }

        public bool HasCollectThreshold {
            get { return hasCollectThreshold; }
        }
        public int CollectThreshold {
            get { return collectThreshold_; }
        }

        public string CollectSound {
            get { return collectSound_; }
        }
      
        #endregion

        #region Serialization
      
        public override void WriteTo(pb::ICodedOutputStream output) {
            CalcSerializedSize();
            // The enum is written on every call, even at its default; field 2 is written only when
            // a message is set.
            output.WriteEnum(1, (int) producibleResource_, producibleResource_);
            if (unitStatInfluence_ != null) {
                output.WriteMessage(2, unitStatInfluence_);
            }
            output.WriteInt32(3, productionPerHour_);
            output.WriteInt32(4, capacity_);
            if (hasCollectThreshold) {
               output.WriteInt32(5, collectThreshold_);
            }
            output.WriteString(6, collectSound_);
        }
      
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize() {
          int serialized_size = 0;
          // Each size term mirrors a write in WriteTo, with the same conditions, so SerializedSize
          // matches the bytes produced.
          serialized_size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ProducibleResource);
          if (unitStatInfluence_ != null) {
            serialized_size += pb::CodedOutputStream.ComputeMessageSize(2, unitStatInfluence_);
          }
          serialized_size += pb::CodedOutputStream.ComputeInt32Size(3, productionPerHour_);
          serialized_size += pb::CodedOutputStream.ComputeInt32Size(4, capacity_);
          if (hasCollectThreshold) {
            serialized_size += pb::CodedOutputStream.ComputeInt32Size(5, collectThreshold_);
          }
          serialized_size += pb::CodedOutputStream.ComputeStringSize(6, collectSound_);
          return serialized_size;
        }
      
        #endregion
      
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            ProductionArticle obj_ = obj as ProductionArticle;
            if (obj_ == null) {
                return false;
            }
            if(producibleResource_ != obj_.producibleResource_) {
                return false;
            }
            // Equal when both are null, or when this one is set and its Equals accepts the other's
            // value, which may be null.
            if (unitStatInfluence_ == null && obj_.unitStatInfluence_ != null || unitStatInfluence_ != null && !unitStatInfluence_.Equals(obj_.unitStatInfluence_)) {
                return false;
            }
            if(productionPerHour_ != obj_.productionPerHour_) {
                return false;
            }
            if(capacity_ != obj_.capacity_) {
                return false;
            }
            if (hasCollectThreshold != obj_.hasCollectThreshold || (hasCollectThreshold && (!collectThreshold_.Equals(obj_.collectThreshold_)))) {
                return false;
            }
            // String comparison by value with ==, so two null sounds compare equal.
            if(collectSound_ != obj_.collectSound_) {
                return false;
            }

            return true;   
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
            PrintField("producibleResource", true, producibleResource_, writer);
            PrintField("unitStatInfluence", true, unitStatInfluence_, writer);
            PrintField("productionPerHour", true, productionPerHour_, writer);
            PrintField("capacity", true, capacity_, writer);
            PrintField("collectThreshold", hasCollectThreshold, collectThreshold_, writer);
            PrintField("collectSound", true, collectSound_, writer);
        }
    }
    
}
