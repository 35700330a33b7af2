/*
 * Indexes a serialized protobuf buffer by top-level field tag, then reads single messages,
 * repeated fields or id-keyed dictionaries from the recorded positions on demand. Init walks the
 * buffer once, treats every top-level field as length-delimited and stores one position for each
 * run of equal tags. Each read method resets the one shared stream to a stored offset before
 * parsing, so every call moves the stream.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using BattleEmulation;
using Google.ProtocolBuffers;

namespace Sh
{
	public class LazyCodedInputStreamReader
	{
		private readonly CodedInputStream _stream;
		/// <summary>
		/// Maps a tag to the position just past its first occurrence, where the length prefix
		/// starts, as the read loops below expect.
		/// </summary>
		private readonly Dictionary<uint, int> _tagToOffset = new Dictionary<uint, int>();

		public LazyCodedInputStreamReader(byte[] data)
		{
			_stream = CodedInputStream.CreateInstance(data);
			Init();
		}

		private void Init()
		{
			uint tag;

			// The first tag is recorded before the loop because the loop only records tags that
			// follow a skipped field.
			if (_stream.PeekNextTag(out tag))
			{
				var offset = _stream.Position;

				if (offset > int.MaxValue)
				{
					throw new Exception("offset is tooo big!");
				}

				_tagToOffset.Add(tag, (int)offset);
			}


			while (_stream.ReadTag(out tag))
			{
				var length = (int)_stream.ReadRawVarint32();
				_stream.SkipRawBytes(length);

				uint nextTag;
				var hasNextTag = _stream.PeekNextTag(out nextTag);

				// Tags that repeat back to back form one run, and only the run's first position is
				// kept. Tags A, A, B store two entries: A pointing into the first field and B
				// pointing into the third.
				if (hasNextTag && (tag == nextTag))
				{
					// nothing
				}
				else if (hasNextTag)
				{
					var offset = _stream.Position;

					if (offset > int.MaxValue)
					{
						throw new Exception("offset is tooo big!");
					}

					// A tag that appears again after a different tag makes Dictionary.Add throw.
					_tagToOffset.Add(nextTag, (int)offset);
				}
			}
		}

		public TProtoMessage ReadMessage<TProtoMessage>(TProtoMessage defaultInstance, uint tag)
			where TProtoMessage : class, IMessageLite
		{
			int offset;
			if (!_tagToOffset.TryGetValue(tag, out offset))
			{
				return null;
			}

			_stream.Reset(offset);
			return _stream.ReadMessage(defaultInstance, SharedProtoRegistry.instance);
		}

		public ReadOnlyCollection<TProtoMessage> ReadMessageArray<TProtoMessage>(TProtoMessage defaultInstance, uint tag)
			where TProtoMessage : IMessageLite
		{
			int offset;
			if (!_tagToOffset.TryGetValue(tag, out offset))
			{
				return ReadOnlyCollectionsCache.Get<TProtoMessage>();
			}
			_stream.Reset(offset);
			return _stream.ReadMessageArray(tag, defaultInstance, SharedProtoRegistry.instance);
		}

		public Dictionary<int, int> ReadOffsetsById<TProtoMessage>(TProtoMessage defaultInstance, uint tag)
		{
			var result = new Dictionary<int, int>();

			int tagOffset;
			if (!_tagToOffset.TryGetValue(tag, out tagOffset))
			{
				PortableLog.Warning(typeof(TProtoMessage).FullName + ": empty collection or wrong tag!");
				return result;
			}
			_stream.Reset(tagOffset);

			while (true)
			{
				// Records where each element starts, keyed by its leading id, for later
				// ReadMessageWithOffset calls; a later duplicate id overwrites the earlier one.
				var curMsgOffset = (int)_stream.Position;
				var curMsgLength = (int)_stream.ReadRawVarint32();
				var nextTagOffset = (int)_stream.Position;

				uint curTag;
				_stream.ReadTag(out curTag);

				int id;
				if (!_stream.ReadInt32(out id))
				{
					throw new Exception("Oops! Error while read stream");
				}

				result[id] = curMsgOffset;

				_stream.Reset(nextTagOffset + curMsgLength);
				if (!_stream.ReadTag(out curTag) || curTag != tag)
				{
					break;
				}
			}

			return result;
		}

		public Dictionary<int, TProtoMessage> ReadMessagesDictionary<TProtoMessage>(TProtoMessage defaultInstance, uint tag)
			where TProtoMessage : class, IMessageLite
		{
			var result = new Dictionary<int, TProtoMessage>();

			int tagOffset;
			if (!_tagToOffset.TryGetValue(tag, out tagOffset))
			{
				PortableLog.Warning(typeof(TProtoMessage).FullName + ": empty collection or wrong tag!");
				return result;
			}
			_stream.Reset(tagOffset);

			while (true)
			{
				// Each pass reads the element's length, then reads its first inner field as the
				// id, so every element must start with an int32 id field. The stream then jumps to
				// the element's end and continues only while the next tag matches.
				var curMsgOffset = (int)_stream.Position;
				var curMsgLength = (int)_stream.ReadRawVarint32();
				var nextTagOffset = (int)_stream.Position;

				uint curTag;
				_stream.ReadTag(out curTag);

				int id;
				if (!_stream.ReadInt32(out id))
				{
					throw new Exception("Oops! Error while read stream");
				}
				// Rewinds to the length prefix so the whole element is parsed as one message.
				_stream.Reset(curMsgOffset);

				result[id] = _stream.ReadMessage(defaultInstance, SharedProtoRegistry.instance);

				_stream.Reset(nextTagOffset + curMsgLength);
				if (!_stream.ReadTag(out curTag) || curTag != tag)
				{
					break;
				}
			}

			return result;
		}

		public bool CheckTag(uint expectedTag)
		{
			uint tag;
			// Compares the next tag at the stream's current position, which depends on the last
			// read.
			_stream.PeekNextTag(out tag);
			return tag == expectedTag;
		}

		public TProtoMessage ReadMessageWithOffset<TProtoMessage>(TProtoMessage defaultInstance, int customOffset)
			where TProtoMessage : IMessageLite
		{
			_stream.Reset(customOffset);
			return _stream.ReadMessage(defaultInstance, SharedProtoRegistry.instance);
		}
	}
}
