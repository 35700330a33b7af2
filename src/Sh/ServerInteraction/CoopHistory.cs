/*
 * Wraps the repeated list of CoopHistoryEntry messages stored in field 1 as an immutable
 * protobuf-lite message. The stream constructor decodes the entries, WriteTo and
 * CalcSerializedSize encode them back, and Equals compares them in order. Its static constructor
 * reads Proto.CoopHistory.Descriptor, which belongs to the static class of the same name, so the
 * entries' extension fields are set up first.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Text;

namespace Sh.ServerInteraction {
	[DebuggerNonUserCode]
	public sealed class CoopHistory : GeneratedMessageLite<CoopHistory> {

		/// <summary>
		/// Never null after the public constructor, because a null argument becomes the shared
		/// empty collection.
		/// </summary>
		private readonly ReadOnlyCollection<CoopHistoryEntry> entries_;

		public CoopHistory(IList<CoopHistoryEntry> _entries)
		{
			this.entries_ = ((_entries == null) ? ReadOnlyCollectionsCache.Get<CoopHistoryEntry>() : new ReadOnlyCollection<CoopHistoryEntry>(_entries));
		}

		/// <summary>
		/// Extensions inside each entry, such as CoopBattlePointHistoryEntry.Ext, are recognized
		/// only if extensionRegistry holds them, for example after
		/// Proto.CoopHistory.RegisterAllExtensions has been called on it.
		/// </summary>
		public CoopHistory(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			uint tag;
			while (input.ReadTag(out tag))
			{
				switch (tag)
				{
				case 0u:
					throw InvalidProtocolBufferException.InvalidTag();
				// Tag 10 is field 1 with wire type 2 (1 << 3 | 2), which is a length-delimited
				// entry.
				case 10u:
					this.entries_ = input.ReadMessageArray<CoopHistoryEntry>(tag, CoopHistoryEntry.DefaultInstance, extensionRegistry);
					break;
				default:
					if (!WireFormat.IsEndGroupTag(tag))
					{
						this.ParseUnknownField(input, extensionRegistry, tag);
						break;
					}
					input.CheckLastTagZero();
					return;
				}
			}
			// When the input had no entries, the shared empty collection is used instead of null.
			if (this.entries_ == null)
			{
				this.entries_ = ReadOnlyCollectionsCache.Get<CoopHistoryEntry>();
			}
			input.CheckLastTagZero();
		}

		static CoopHistory()
		{
			object descriptor = Sh.ServerInteraction.Proto.CoopHistory.Descriptor;
		}

		public override IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			return new CoopHistory(input, extensionRegistry);
		}

		public static CoopHistory DefaultInstance
		{
			get
			{
				return CoopHistory.defaultInstance;
			}
		}

		public override CoopHistory DefaultInstanceForType
		{
			get
			{
				return CoopHistory.DefaultInstance;
			}
		}

		public bool EntriesNullOrEmpty
		{
			get
			{
				return this.entries_.Count == 0;
			}
		}

		public ReadOnlyCollection<CoopHistoryEntry> EntriesList
		{
			get
			{
				return this.entries_;
			}
		}

		public override void WriteTo(ICodedOutputStream output)
		{
			this.CalcSerializedSize();
			if (this.entries_ != null && this.entries_.Count > 0)
			{
				output.WriteMessageArray<CoopHistoryEntry>(1, this.entries_);
			}
		}

		public override int SerializedSize
		{
			get
			{
				return this.CalcSerializedSize();
			}
		}

		/// <summary>
		/// Each entry costs one tag byte, its length as a varint and its own size, so an entry of 6
		/// bytes adds 1 + 1 + 6 = 8.
		/// </summary>
		private int CalcSerializedSize()
		{
			int size = 0;
			if (this.entries_ != null)
			{
				foreach (CoopHistoryEntry value in this.entries_)
				{
					size += CodedOutputStream.ComputeMessageSize(1, value);
				}
			}
			return size;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			CoopHistory coopHistory = obj as CoopHistory;
			if (coopHistory == null)
			{
				return false;
			}
			// Reference-equal lists skip the per-entry comparison; otherwise the counts must
			// match, then each entry in order.
			if (this.entries_ != coopHistory.entries_)
			{
				if (this.entries_.Count != coopHistory.entries_.Count)
				{
					return false;
				}
				for (int i = 0; i < this.entries_.Count; i++)
				{
					if (!this.entries_[i].Equals(coopHistory.entries_[i]))
					{
						return false;
					}
				}
			}
			return true;
		}

		public override void PrintTo(StringBuilder writer)
		{
			GeneratedMessageLite<CoopHistory>.PrintField<CoopHistoryEntry>("entries", this.entries_, writer);
		}

		/// <summary>
		/// A null list makes the default instance empty, so it serializes to 0 bytes.
		/// </summary>
		private static readonly CoopHistory defaultInstance = new CoopHistory(null);
	}
}
