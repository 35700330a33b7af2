/*
 * Holds immutable display data for a point: an optional Vector3Float position, an icon string and
 * a name string. They decode from fields 1 to 3 and encode back in the same order. The position is
 * written only when present, while both strings are always written and counted. The default
 * instance has all three fields null.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh
{
	namespace ServerInteraction
	{
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public sealed class PointVisualSettings : pb::GeneratedMessageLite<PointVisualSettings> {
			private PointVisualSettings() {}
			public PointVisualSettings(global::Sh.Settings.Vector3Float _coordinates, string _icon, string _name) {
				coordinates_ = _coordinates;
				icon_ = _icon;
				name_ = _name;
			}
			/// <summary>
			/// Fields may arrive in any order. Each assignment replaces an earlier value of the
			/// same field, and absent fields stay null.
			/// </summary>
			public PointVisualSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
						// Tags 10, 18 and 26 are fields 1, 2 and 3, all length-delimited: (n << 3)
						// | 2.
						case 10: {
							coordinates_ = input.ReadMessage<global::Sh.Settings.Vector3Float>(global::Sh.Settings.Vector3Float.DefaultInstance, extensionRegistry);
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
			
			static PointVisualSettings() {
				defaultInstance = new PointVisualSettings(null, null, null);
				object.ReferenceEquals(Sh.ServerInteraction.ClanWars.Descriptor, null);
			}
			public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
				return new PointVisualSettings(input, extensionRegistry);
			}
			
			private static readonly PointVisualSettings defaultInstance;
			public static PointVisualSettings DefaultInstance {
				get {
					return defaultInstance;
				}
			}
			public override PointVisualSettings DefaultInstanceForType {
				get {
					return DefaultInstance;
				}
			}
			
			private readonly global::Sh.Settings.Vector3Float coordinates_;
			public global::Sh.Settings.Vector3Float Coordinates {
				get {
					return coordinates_;
				}
			}
			
			private readonly string icon_;
			public string Icon {
				get {
					return icon_;
				}
			}
			
			private readonly string name_;
			public string Name {
				get {
					return name_;
				}
			}
			
			public override void WriteTo(pb::ICodedOutputStream output) {
				CalcSerializedSize();
				if (coordinates_ != null) {
					output.WriteMessage(1, coordinates_);
				}
				// Icon and Name are written unconditionally, so an empty string still costs its
				// tag and a zero length byte.
				output.WriteString(2, Icon);
				output.WriteString(3, Name);
			}
			public override int SerializedSize {
				get {
					return CalcSerializedSize();
				}
			}
			
			private int CalcSerializedSize() {
				int size = 0;
				if (coordinates_ != null) {
					size += pb::CodedOutputStream.ComputeMessageSize(1, Coordinates);
				}
				// For example, icon "abc" costs 5 bytes: a tag byte, a length byte and three UTF-8
				// bytes.
				size += pb::CodedOutputStream.ComputeStringSize(2, Icon);
				size += pb::CodedOutputStream.ComputeStringSize(3, Name);
				return size;
			}
			
			public override int GetHashCode() {
				int hash = 0;
				return hash;
			}
			
			public override bool Equals(object obj) {
				PointVisualSettings other = obj as PointVisualSettings;
				if (other == null)
					return false;
				if (!(coordinates_ == null && other.coordinates_ == null || coordinates_ != null && coordinates_.Equals(other.coordinates_))) {
					return false;
				}
				// The string != operator compares by value and handles null, so two null icons
				// count as equal.
				if (Icon != other.Icon)
					return false;
				if (Name != other.Name)
					return false;
				return true;
			}
			
			public override void PrintTo(global::System.Text.StringBuilder writer) {
				PrintField("coordinates", true, Coordinates, writer);
				PrintField("icon", true, Icon, writer);
				PrintField("name", true, Name, writer);
			}
		}
		
	}
	
}

#endregion
