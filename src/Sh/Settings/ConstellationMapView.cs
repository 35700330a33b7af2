/*
 * Defines immutable protocol-buffer lite messages for a constellation map: a width plus repeated
 * circles, future talents and clouds, each nested type holding integer coordinates and optional
 * values. Instances are built either from values through the public constructors or from a coded
 * input stream, whose tag loop fills readonly fields directly. They are written back with the same
 * field numbers and wire types, so the parse and write paths must change together. SerializedSize
 * and WriteTo both recompute the size from the fields, and every type's static constructor first
 * touches the Hero descriptor.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;

namespace Sh.Settings
{
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public sealed class ConstellationMapView : Google.ProtocolBuffers.GeneratedMessageLite<ConstellationMapView> {
		/// <summary>
		/// Width 0 and all three lists null, which the value constructor turns into cached empty
		/// collections.
		/// </summary>
		private static readonly ConstellationMapView defaultInstance = new ConstellationMapView(0, null, null, null);

		private readonly int width_;

		/// <summary>
		/// The constructors never leave this or the other two list fields null, so the *NullOrEmpty
		/// properties and Equals can read Count without a null check.
		/// </summary>
		private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ConstellationMapView.Types.Circle> circles_;

		private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ConstellationMapView.Types.FutureTalent> futureTalents_;

		private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ConstellationMapView.Types.Cloud> clouds_;

		/// <summary>
		/// Even the parameterless constructor fills every list with a cached empty collection, so
		/// no instance holds a null list.
		/// </summary>
		private ConstellationMapView() {
			circles_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConstellationMapView.Types.Circle>();
			futureTalents_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConstellationMapView.Types.FutureTalent>();
			clouds_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConstellationMapView.Types.Cloud>();
		}
		
		public ConstellationMapView(
		    int _width, 
		    global::System.Collections.Generic.IList<global::Sh.Settings.ConstellationMapView.Types.Circle> _circles, 
		    global::System.Collections.Generic.IList<global::Sh.Settings.ConstellationMapView.Types.FutureTalent> _futureTalents, 
		    global::System.Collections.Generic.IList<global::Sh.Settings.ConstellationMapView.Types.Cloud> _clouds
		    ) {
			width_ = _width;
			// A non-null list is wrapped, not copied: ReadOnlyCollection keeps a reference to the
			// caller's list, so later changes to that list show through this message. A null list
			// becomes the cached empty collection.
			circles_ = _circles == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConstellationMapView.Types.Circle>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ConstellationMapView.Types.Circle>(_circles); 
			futureTalents_ = _futureTalents == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConstellationMapView.Types.FutureTalent>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ConstellationMapView.Types.FutureTalent>(_futureTalents); 
			clouds_ = _clouds == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConstellationMapView.Types.Cloud>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.ConstellationMapView.Types.Cloud>(_clouds); 
		}
		
		/// <summary>
		/// Reads fields until the stream reports no more tags. Each tag is the field number shifted
		/// left three bits plus the wire type, e.g. 8 = (1 &lt;&lt; 3) | 0 for varint field 1
		/// (width) and 18 = (2 &lt;&lt; 3) | 2 for length-delimited field 2 (circles).
		/// </summary>
		public ConstellationMapView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
			uint tag;
			while (input.ReadTag(out tag)) {
				switch (tag) {
					// Tag 0 is never valid, so it is rejected rather than treated as field 0.
					case 0: {
						throw pb::InvalidProtocolBufferException.InvalidTag();
					}
					// Case labels may appear in any order in C#; this branch takes every tag not
					// listed. An end-group tag ends this message when it is being read as a group,
					// and any other unknown field is handed to ParseUnknownField.
					default: {
						if (pb::WireFormat.IsEndGroupTag(tag)) {
							input.CheckLastTagZero();
						    return;
						}
						ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					case 8: {
						// Writing a readonly field through out is allowed here only because this
						// is a constructor.
						input.ReadInt32(out width_);
						break;
					}
					case 18: {
						// The parsed array is assigned to the field; Circle.DefaultInstance is
						// passed as the prototype for reading each element.
						circles_ = input.ReadMessageArray<global::Sh.Settings.ConstellationMapView.Types.Circle>(tag, global::Sh.Settings.ConstellationMapView.Types.Circle.DefaultInstance, extensionRegistry);
						break;
					}
					case 26: {
						futureTalents_ = input.ReadMessageArray<global::Sh.Settings.ConstellationMapView.Types.FutureTalent>(tag, global::Sh.Settings.ConstellationMapView.Types.FutureTalent.DefaultInstance, extensionRegistry);
						break;
					}
					case 34: {
						clouds_ = input.ReadMessageArray<global::Sh.Settings.ConstellationMapView.Types.Cloud>(tag, global::Sh.Settings.ConstellationMapView.Types.Cloud.DefaultInstance, extensionRegistry);
						break;
					}
				}
			}
			// If a list tag never appeared, its field is still null at this point; these fallbacks
			// restore the non-null rule that Equals and the *NullOrEmpty properties rely on.
			if (circles_ == null) {
				circles_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConstellationMapView.Types.Circle>();
			}
			if (futureTalents_ == null) {
				futureTalents_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConstellationMapView.Types.FutureTalent>();
			}
			if (clouds_ == null) {
				clouds_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.ConstellationMapView.Types.Cloud>();
			}
			// Runs once ReadTag returns false; the end-group path above makes the same check
			// before returning early.
			input.CheckLastTagZero();
		}
		
		/// <summary>
		/// Reading Hero.Descriptor forces the Hero type's static initialization before this type is
		/// used; the comparison result itself is discarded.
		/// </summary>
		static ConstellationMapView() {
			object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
		}
		
		/// <summary>
		/// Used when an instance acts as a parsing prototype; it builds a fresh instance from the
		/// stream each time.
		/// </summary>
		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
			return new ConstellationMapView (input, extensionRegistry);
		}
		
		public static ConstellationMapView DefaultInstance {
			get {
				return defaultInstance;
			}
		}
		
		public override ConstellationMapView DefaultInstanceForType {
			get {
				return DefaultInstance;
			}
		}
		
		public int Width {
			get { return width_; }
		}
		
		/// <summary>
		/// Tests Count alone; because the list is never null, true here means empty.
		/// </summary>
		public bool CirclesNullOrEmpty {
			get { return circles_.Count == 0; }
		}
		public pbc::ReadOnlyCollection<global::Sh.Settings.ConstellationMapView.Types.Circle> CirclesList {
			get { return circles_; }
		}

		public bool FutureTalentsNullOrEmpty {
			get { return futureTalents_.Count == 0; }
		}
		public pbc::ReadOnlyCollection<global::Sh.Settings.ConstellationMapView.Types.FutureTalent> FutureTalentsList {
			get { return futureTalents_; }
		}

		public bool CloudsNullOrEmpty {
			get { return clouds_.Count == 0; }
		}
		public pbc::ReadOnlyCollection<global::Sh.Settings.ConstellationMapView.Types.Cloud> CloudsList {
			get { return clouds_; }
		}

		/// <summary>
		/// Fields go out in field-number order. Width is written even when 0, while empty lists are
		/// skipped entirely; CalcSerializedSize follows the same rules, so the two agree.
		/// </summary>
		public override void WriteTo(pb::ICodedOutputStream output)  {
			int size = CalcSerializedSize();
			
			output.WriteInt32(1, width_);

			if (circles_ != null && circles_.Count > 0) {
				// Each element is written as its own field 2 entry with a length prefix.
				output.WriteMessageArray(2, circles_);
			}

			if (futureTalents_ != null && futureTalents_.Count > 0) {
				output.WriteMessageArray(3, futureTalents_);
			}

			if (clouds_ != null && clouds_.Count > 0) {
				output.WriteMessageArray(4, clouds_);
			}
		}
		
		public override int SerializedSize {
			get {
				return CalcSerializedSize();
			}
		}
        
        /// <summary>
        /// Sums tag-plus-value sizes. Example: width 300 needs one tag byte plus a two-byte varint
        /// (300 needs nine bits), giving 3. A negative int32 is encoded as a ten-byte varint, so
        /// width -1 costs 11. An empty list adds nothing because its loop body never runs.
        /// </summary>
        private int CalcSerializedSize() {
		    int size = 0;
			
			size += pb::CodedOutputStream.ComputeInt32Size(1, width_);
			
			if (circles_ != null) {
				foreach (global::Sh.Settings.ConstellationMapView.Types.Circle element in circles_) {
					// ComputeMessageSize covers the tag, the length prefix and the element's
					// SerializedSize, so this reaches Circle.CalcSerializedSize for every element.
					size += pb::CodedOutputStream.ComputeMessageSize(2, element);
				}
			}

			if (futureTalents_ != null) {
				foreach (global::Sh.Settings.ConstellationMapView.Types.FutureTalent element in futureTalents_) {
					size += pb::CodedOutputStream.ComputeMessageSize(3, element);
				}
			}

			if (clouds_ != null) {
				foreach (global::Sh.Settings.ConstellationMapView.Types.Cloud element in clouds_) {
					size += pb::CodedOutputStream.ComputeMessageSize(4, element);
				}
			}

            return size;
		}
		
		/// <summary>
		/// Every instance hashes to 0, which stays consistent with Equals whatever the fields hold;
		/// hashed collections then rely on Equals for every comparison.
		/// </summary>
		public override int GetHashCode() {
			return 0;
		}
		
		/// <summary>
		/// Compares width first, then each list element by element in order, so lists [a, b] and
		/// [b, a] are not equal.
		/// </summary>
		public override bool Equals(object obj) {
			ConstellationMapView other = obj as ConstellationMapView;
			if (other == null) {
				return false;
			}
			if (width_ != other.width_) { return false; }
			// When both fields reference the same collection the element loop is skipped;
			// otherwise counts must match before elements are compared pairwise.
			if (circles_ != other.circles_) {
				if (circles_.Count != other.circles_.Count) { return false; }
				for (int ix = 0; ix < circles_.Count; ix++) {
					if (!circles_[ix].Equals(other.circles_[ix])) {
						return false;
					}
				}
			}

			if (futureTalents_ != other.futureTalents_) {
				if (futureTalents_.Count != other.futureTalents_.Count) { return false; }
				for (int ix = 0; ix < futureTalents_.Count; ix++) {
					if (!futureTalents_[ix].Equals(other.futureTalents_[ix])) {
						return false;
					}
				}
			}

			if (clouds_ != other.clouds_) {
				if (clouds_.Count != other.clouds_.Count) { return false; }
				for (int ix = 0; ix < clouds_.Count; ix++) {
					if (!clouds_[ix].Equals(other.clouds_[ix])) {
						return false;
					}
				}
			}

			return true;
		}
		
		public override void PrintTo(global::System.Text.StringBuilder writer) {
			PrintField("width", true, width_, writer);
			PrintField("circles", circles_, writer);
			PrintField("futureTalents", futureTalents_, writer);
			PrintField("clouds", clouds_, writer);
		}

		#region Nested types
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public static class Types {
		
			/// <summary>
			/// Circle on the map: level, integer position, radius, an optional color and an
			/// optional future-level flag whose presence is tracked by a separate field.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public sealed class Circle : Google.ProtocolBuffers.GeneratedMessageLite<Circle> {
				/// <summary>
				/// Passing false rather than null makes the default instance report
				/// HasIsFutureLevel as true with IsFutureLevel false; its color stays null.
				/// </summary>
				private static readonly Circle defaultInstance = new Circle(0, 0, 0, 0, null, false);

				private readonly int level_;

				private readonly int x_;

				private readonly int y_;

				private readonly int radius_;

				private readonly global::Sh.Settings.IntColor color_;

				/// <summary>
				/// Records whether isFutureLevel_ was supplied. WriteTo, CalcSerializedSize and
				/// Equals consult it, so a flag set to false differs from one never set.
				/// </summary>
				private readonly bool hasIsFutureLevel = false;
				private readonly bool isFutureLevel_;

				private Circle() {
				}
				
				public Circle(
				    int _level, 
				    int _x, 
				    int _y, 
				    int _radius, 
				    global::Sh.Settings.IntColor _color, 
				    bool? _isFutureLevel
				    ) {
					level_ = _level;
					x_ = _x;
					y_ = _y;
					radius_ = _radius;
					color_ = _color;
					// Null leaves both fields false, meaning absent; any value, including false,
					// marks the flag present.
					if (_isFutureLevel != null) {
						isFutureLevel_ = _isFutureLevel.Value;
						hasIsFutureLevel = true;
					}
				}
				
				/// <summary>
				/// Same tag loop as the parent: tags 8, 16, 24 and 32 are varint fields 1 to 4, 42
				/// is length-delimited field 5 (color) and 48 is varint field 6 (the flag).
				/// </summary>
				public Circle(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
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
								input.ReadInt32(out level_);
								break;
							}
							case 16: {
								input.ReadInt32(out x_);
								break;
							}
							case 24: {
								input.ReadInt32(out y_);
								break;
							}
							case 32: {
								input.ReadInt32(out radius_);
								break;
							}
							case 42: {
								color_ = input.ReadMessage<global::Sh.Settings.IntColor>(global::Sh.Settings.IntColor.DefaultInstance, extensionRegistry);
								break;
							}
							case 48: {
								// The presence flag takes ReadBool's return value, and the value
								// itself lands in isFutureLevel_.
								hasIsFutureLevel = input.ReadBool(out isFutureLevel_);
								break;
							}
						}
					}
					input.CheckLastTagZero();
				}
				
				static Circle() {
					object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
				}
			    
				/// <summary>
				/// Converts the integer position to floats, e.g. x 3 and y -2 give (3f, -2f); level
				/// and radius are not part of the result.
				/// </summary>
				public global::UnityEngine.Vector2 ToUnityVector()
				{
					return new global::UnityEngine.Vector2(x_, y_);
				}
				
				public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
					return new Circle (input, extensionRegistry);
				}
				
				public static Circle DefaultInstance {
					get {
						return defaultInstance;
					}
				}
				
				public override Circle DefaultInstanceForType {
					get {
						return DefaultInstance;
					}
				}
				
				public int Level {
					get { return level_; }
				}
				
				public int X {
					get { return x_; }
				}
				
				public int Y {
					get { return y_; }
				}
				
				public int Radius {
					get { return radius_; }
				}
				
				public global::Sh.Settings.IntColor Color {
					get { return color_; }
				}
				
				public bool HasIsFutureLevel {
					get { return hasIsFutureLevel; }
				}
				public bool IsFutureLevel {
					get { return isFutureLevel_; }
				}
				
				/// <summary>
				/// Fields 1 to 4 are written even when 0; color only when non-null and the flag
				/// only when present, the same rules CalcSerializedSize uses.
				/// </summary>
				public override void WriteTo(pb::ICodedOutputStream output)  {
					int size = CalcSerializedSize();
					
					output.WriteInt32(1, level_);
					output.WriteInt32(2, x_);
					output.WriteInt32(3, y_);
					output.WriteInt32(4, radius_);
					
					if (color_ != null) {
						output.WriteMessage(5, color_);
					}

					if (hasIsFutureLevel) {
						output.WriteBool(6, isFutureLevel_);
					}
				}
				
				public override int SerializedSize {
					get {
						return CalcSerializedSize();
					}
				}
		        
		        /// <summary>
		        /// Example: level 2, x 10, y 20 and radius 5 each cost one tag byte plus a one-byte
		        /// varint, 8 bytes in all; a present flag adds 2 more (tag plus one value byte).
		        /// </summary>
		        private int CalcSerializedSize() {
				    int size = 0;
					
					size += pb::CodedOutputStream.ComputeInt32Size(1, level_);
					
					size += pb::CodedOutputStream.ComputeInt32Size(2, x_);
					
					size += pb::CodedOutputStream.ComputeInt32Size(3, y_);
					
					size += pb::CodedOutputStream.ComputeInt32Size(4, radius_);

					if (color_ != null) {
						size += pb::CodedOutputStream.ComputeMessageSize(5, color_);
					}
					
					if (hasIsFutureLevel) {
						size += pb::CodedOutputStream.ComputeBoolSize(6, isFutureLevel_);
					}

		            return size;
				}
				
				public override int GetHashCode() {
					return 0;
				}
				
				public override bool Equals(object obj) {
					Circle other = obj as Circle;
					if (other == null) {
						return false;
					}
					if (level_ != other.level_) { return false; }
					if (x_ != other.x_) { return false; }
					if (y_ != other.y_) { return false; }
					if (radius_ != other.radius_) { return false; }
					// A null color equals only a null color; a non-null one defers to
					// IntColor.Equals.
					if (color_ == null && other.color_ != null
						|| color_ != null && !color_.Equals(other.color_)) {
						return false;
					}
					// Presence must match first; the values are compared only when both sides have
					// the flag.
					if (hasIsFutureLevel != other.hasIsFutureLevel || hasIsFutureLevel && !isFutureLevel_.Equals(other.isFutureLevel_)) { return false; }

					return true;
				}
				
				public override void PrintTo(global::System.Text.StringBuilder writer) {
					PrintField("level", true, level_, writer);
					PrintField("x", true, x_, writer);
					PrintField("y", true, y_, writer);
					PrintField("radius", true, radius_, writer);
					PrintField("color", true, color_, writer);
					PrintField("isFutureLevel", hasIsFutureLevel, isFutureLevel_, writer);
				}
			}

			/// <summary>
			/// Cloud decoration: integer position, optional scale, optional color and optional
			/// rotation, each optional float paired with its own presence flag.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public sealed class Cloud : Google.ProtocolBuffers.GeneratedMessageLite<Cloud> {
				/// <summary>
				/// Passing 1F and 0F rather than null makes the default instance report HasScale
				/// and HasRotation as true, with scale 1 and rotation 0.
				/// </summary>
				private static readonly Cloud defaultInstance = new Cloud(0, 0, 1F, null, 0F);

				private readonly int x_;

				private readonly int y_;

				private readonly bool hasScale = false;
				/// <summary>
				/// The initializer gives 1 when no scale is supplied, so Scale reads 1 even while
				/// HasScale is false; rotation_ likewise reads 0 when absent.
				/// </summary>
				private readonly float scale_ = 1F;

				private readonly global::Sh.Settings.IntColor color_;

				private readonly bool hasRotation = false;
				private readonly float rotation_ = 0F;

				private Cloud() {
				}
				
				public Cloud(
				    int _x, 
				    int _y,
				    float? _scale, 
				    global::Sh.Settings.IntColor _color, 
				    float? _rotation
				    ) {
					x_ = _x;
					y_ = _y;

					if (_scale != null) {
						scale_ = _scale.Value;
						hasScale = true;
					}

					color_ = _color;

					if (_rotation != null) {
						rotation_ = _rotation.Value;
						hasRotation = true;
					}
				}
				
				/// <summary>
				/// Tags 29 and 45 carry wire type 5 (fixed 32-bit): 29 = (3 &lt;&lt; 3) | 5 for
				/// scale and 45 = (5 &lt;&lt; 3) | 5 for rotation. Tag 34 is length-delimited field
				/// 4 (color).
				/// </summary>
				public Cloud(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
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
								input.ReadInt32(out x_);
								break;
							}
							case 16: {
								input.ReadInt32(out y_);
								break;
							}
							case 29: {
								// Field initializers run before this constructor body, so a stream
								// without tag 29 leaves scale_ at 1.
								hasScale = input.ReadFloat(out scale_);
								break;
							}
							case 34: {
								color_ = input.ReadMessage<global::Sh.Settings.IntColor>(global::Sh.Settings.IntColor.DefaultInstance, extensionRegistry);
								break;
							}
							case 45: {
								hasRotation = input.ReadFloat(out rotation_);
								break;
							}
						}
					}
					input.CheckLastTagZero();
				}
				
				static Cloud() {
					object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
				}
			    
				public global::UnityEngine.Vector2 ToUnityVector()
				{
					return new global::UnityEngine.Vector2(x_, y_);
				}

				/// <summary>
				/// Falls back to opaque white when no color was given; HasColor is only a null test
				/// on color_, with no separate presence field.
				/// </summary>
				public global::UnityEngine.Color GetColor()
				{
					return HasColor ? Color.ToUnityColor() : global::UnityEngine.Color.white;
				}
				
				public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
					return new Cloud (input, extensionRegistry);
				}
				
				public static Cloud DefaultInstance {
					get {
						return defaultInstance;
					}
				}
				
				public override Cloud DefaultInstanceForType {
					get {
						return DefaultInstance;
					}
				}
				
				public int X {
					get { return x_; }
				}
				
				public int Y {
					get { return y_; }
				}
				
				public bool HasScale {
					get { return hasScale; }
				}
				public float Scale {
					get { return scale_; }
				}
				
				public bool HasColor {
					get { return color_ != null; }
				}
				public global::Sh.Settings.IntColor Color {
					get { return color_; }
				}
				
				public bool HasRotation {
					get { return hasRotation; }
				}
				public float Rotation {
					get { return rotation_; }
				}
				
				/// <summary>
				/// x and y are always written; scale, color and rotation only when present,
				/// matching CalcSerializedSize.
				/// </summary>
				public override void WriteTo(pb::ICodedOutputStream output)  {
					int size = CalcSerializedSize();
					
					output.WriteInt32(1, x_);
					output.WriteInt32(2, y_);

					if (hasScale) {
						output.WriteFloat(3, scale_);
					}

					if (color_ != null) {
						output.WriteMessage(4, color_);
					}

					if (hasRotation) {
						output.WriteFloat(5, rotation_);
					}
				}
				
				public override int SerializedSize {
					get {
						return CalcSerializedSize();
					}
				}
		        
		        /// <summary>
		        /// Each present float costs 5 bytes, one tag byte plus a fixed 4-byte value, so a
		        /// cloud at x 1, y 1 with scale and rotation but no color totals 2 + 2 + 5 + 5 =
		        /// 14.
		        /// </summary>
		        private int CalcSerializedSize() {
				    int size = 0;
					
					size += pb::CodedOutputStream.ComputeInt32Size(1, x_);
					
					size += pb::CodedOutputStream.ComputeInt32Size(2, y_);
					
					if (hasScale) {
						size += pb::CodedOutputStream.ComputeFloatSize(3, scale_);
					}

					if (color_ != null) {
						size += pb::CodedOutputStream.ComputeMessageSize(4, color_);
					}
					
					if (hasRotation) {
						size += pb::CodedOutputStream.ComputeFloatSize(5, rotation_);
					}

		            return size;
				}
				
				public override int GetHashCode() {
					return 0;
				}
				
				public override bool Equals(object obj) {
					Cloud other = obj as Cloud;
					if (other == null) {
						return false;
					}
					if (x_ != other.x_) { return false; }
					if (y_ != other.y_) { return false; }
					// Presence must match; values are then compared with float.Equals, under which
					// NaN equals NaN.
					if (hasScale != other.hasScale || hasScale && !scale_.Equals(other.scale_)) { return false; }
					if (color_ == null && other.color_ != null
						|| color_ != null && !color_.Equals(other.color_)) {
						return false;
					}
					if (hasRotation != other.hasRotation || hasRotation && !rotation_.Equals(other.rotation_)) { return false; }

					return true;
				}
				
				public override void PrintTo(global::System.Text.StringBuilder writer) {
					PrintField("x", true, x_, writer);
					PrintField("y", true, y_, writer);
					PrintField("scale", hasScale, scale_, writer);
					PrintField("color", HasColor, color_, writer);
					PrintField("rotation", hasRotation, rotation_, writer);
				}
			}

			/// <summary>
			/// Future talent marker: integer position, an icon string and an optional relic flag.
			/// Its field numbers start at 2, and no field 1 is read or written.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public sealed class FutureTalent : Google.ProtocolBuffers.GeneratedMessageLite<FutureTalent> {
				/// <summary>
				/// Passing false rather than null makes the default instance report HasIsRelic as
				/// true; its icon stays null.
				/// </summary>
				private static readonly FutureTalent defaultInstance = new FutureTalent(0, 0, null, false);

				private readonly int x_;

				private readonly int y_;

				private readonly string icon_;

				private readonly bool hasIsRelic = false;
				private readonly bool isRelic_;

				private FutureTalent() {
				}
				
				public FutureTalent(
				    int _x, 
				    int _y, 
				    string _icon, 
				    bool? _isRelic
				    ) {
					x_ = _x;
					y_ = _y;
					icon_ = _icon;
					if (_isRelic != null) {
						isRelic_ = _isRelic.Value;
						hasIsRelic = true;
					}
				}
				
				/// <summary>
				/// Tags 16 and 24 are varint fields 2 and 3, 34 is length-delimited field 4 (icon)
				/// and 40 is varint field 5; a field 1 tag falls to ParseUnknownField.
				/// </summary>
				public FutureTalent(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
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

							case 16: {
								input.ReadInt32(out x_);
								break;
							}
							case 24: {
								input.ReadInt32(out y_);
								break;
							}
							case 34: {
								input.ReadString(out icon_);
								break;
							}
							case 40: {
								hasIsRelic = input.ReadBool(out isRelic_);
								break;
							}
						}
					}
					input.CheckLastTagZero();
				}
				
				static FutureTalent() {
					object.ReferenceEquals(global::Sh.Settings.Proto.Hero.Descriptor, null);
				}
				
				public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)  {
					return new FutureTalent (input, extensionRegistry);
				}
				
				public static FutureTalent DefaultInstance {
					get {
						return defaultInstance;
					}
				}
				
				public override FutureTalent DefaultInstanceForType {
					get {
						return DefaultInstance;
					}
				}
				
				public int X {
					get { return x_; }
				}
				
				public int Y {
					get { return y_; }
				}
				
				public string Icon {
					get { return icon_; }
				}
				
				public bool HasIsRelic {
					get { return hasIsRelic; }
				}
				public bool IsRelic {
					get { return isRelic_; }
				}

				/// <summary>
				/// The icon is written unconditionally, unlike the optional relic flag; field
				/// numbers match those the parser reads.
				/// </summary>
				public override void WriteTo(pb::ICodedOutputStream output)  {
					int size = CalcSerializedSize();
					
					output.WriteInt32(2, x_);
					output.WriteInt32(3, y_);
					output.WriteString(4, icon_);
					
					if (hasIsRelic) {
						output.WriteBool(5, isRelic_);
					}
				}
				
				public override int SerializedSize {
					get {
						return CalcSerializedSize();
					}
				}
		        
		        /// <summary>
		        /// Example: x 4, y 7 and icon "star" cost 2 + 2 + (1 tag + 1 length + 4 bytes) =
		        /// 10, plus 2 when the relic flag is present.
		        /// </summary>
		        private int CalcSerializedSize() {
				    int size = 0;
					
					size += pb::CodedOutputStream.ComputeInt32Size(2, x_);
					
					size += pb::CodedOutputStream.ComputeInt32Size(3, y_);
					
					size += pb::CodedOutputStream.ComputeStringSize(4, icon_);
					
					if (hasIsRelic) {
						size += pb::CodedOutputStream.ComputeBoolSize(5, isRelic_);
					}

		            return size;
				}
				
				public override int GetHashCode() {
					return 0;
				}
				
				public override bool Equals(object obj) {
					FutureTalent other = obj as FutureTalent;
					if (other == null) {
						return false;
					}
					if (x_ != other.x_) { return false; }
					if (y_ != other.y_) { return false; }
					// String != compares contents, not references, and treats two null icons as
					// equal.
					if (icon_ != other.icon_) { return false; }
					if (hasIsRelic != other.hasIsRelic || hasIsRelic && !isRelic_.Equals(other.isRelic_)) { return false; }

					return true;
				}
				
				public override void PrintTo(global::System.Text.StringBuilder writer) {
					PrintField("x", true, x_, writer);
					PrintField("y", true, y_, writer);
					PrintField("icon", true, icon_, writer);
					PrintField("isRelic", hasIsRelic, isRelic_, writer);
				}
			}

		}
		#endregion
		
	}
}
