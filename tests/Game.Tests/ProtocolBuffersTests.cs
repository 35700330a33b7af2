/*
 * Checks that the generated message classes and the coded streams match bytes written by hand per
 * the protocol-buffers wire format. One shared request byte array is parsed with and without the
 * tourney extension registry, built again from values, and cut short to force an error. Each test
 * asserts the parsed fields and, where it writes, that serialising gives back the expected bytes
 * exactly. Other tests cover packed repeated fields, ten-byte negative int32 varints, ZigZag
 * encoding and default instances.
 */
using System.IO;
using Google.ProtocolBuffers;
using Sh.ServerInteraction;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The project's generated messages read from and written to bytes laid out by hand per the
    /// protocol-buffers wire format.
    /// </summary>
    public class ProtocolBuffersTests
    {
        // BaseRequest: type GET_TOURNEY_STATE (241), number 5, sessionId "abc", operationTime 300,
        // then the command extension 504 (tag 504 << 3 | 2 = 4034) holding seasonNumber 7.
        static readonly byte[] RequestBytes =
        {
            0x08, 0xF1, 0x01,
            0x10, 0x05,
            0x1A, 0x03, (byte) 'a', (byte) 'b', (byte) 'c',
            0x20, 0xAC, 0x02,
            0xC2, 0x1F, 0x02, 0x08, 0x07
        };

        /// <summary>
        /// Builds a fresh registry holding the tourney request extensions, so parsing can resolve
        /// field 504 as GetTourneySeasonTopRequest.Cmd.
        /// </summary>
        static ExtensionRegistry Registry()
        {
            ExtensionRegistry registry = ExtensionRegistry.CreateInstance();
            TourneyRequests.RegisterAllExtensions(registry);
            return registry;
        }

        [Fact]
        public void BaseRequestWithCommandExtensionReadsAndWritesTheSameBytes()
        {
            BaseRequest request = new BaseRequest(CodedInputStream.CreateInstance(RequestBytes), Registry());

            Assert.Equal(BaseRequest.Types.Type.GET_TOURNEY_STATE, request.Type);
            Assert.Equal(5, request.Number);
            Assert.Equal("abc", request.SessionId);
            Assert.Equal(300, request.OperationTime);
            // resendTryNumber is not in the bytes, so its flag stays false; the byte-for-byte
            // round trip below also shows that fields are written in the same order as the hand
            // layout, with the extension last.
            Assert.False(request.HasResendTryNumber);
            Assert.Equal(7, request.GetExtension(GetTourneySeasonTopRequest.Cmd).SeasonNumber);
            Assert.Equal(RequestBytes, request.ToByteArray());
            Assert.Equal(RequestBytes.Length, request.SerializedSize);
        }

        [Fact]
        public void ExtensionMissingFromTheRegistryIsSkipped()
        {
            // With an empty registry, field 504 is not known as the extension, yet parsing still
            // succeeds and keeps the ordinary fields.
            BaseRequest request = new BaseRequest(CodedInputStream.CreateInstance(RequestBytes), ExtensionRegistry.Empty);

            Assert.Null(request.GetExtension(GetTourneySeasonTopRequest.Cmd));
            Assert.Equal(300, request.OperationTime);
        }

        [Fact]
        public void BuiltRequestCarriesItsCommandToTheReader()
        {
            BaseRequest request = new BaseRequest(BaseRequest.Types.Type.GET_TOURNEY_STATE, 300, 5, "abc", null);
            // Built from values instead of parsed, the request must serialise to the same bytes
            // the reader accepts.
            request.SetExtension(GetTourneySeasonTopRequest.Cmd, new GetTourneySeasonTopRequest(7));

            Assert.Equal(RequestBytes, request.ToByteArray());
        }

        [Fact]
        public void PackedRepeatedFieldIsReadAndWrittenBackOneTagPerValue()
        {
            // clanIds (field 2) packed: tag 18, length 3, then 5 and 300 as varints.
            byte[] packed = { 0x08, 0x03, 0x12, 0x03, 0x05, 0xAC, 0x02 };

            ClansInPoint point = new ClansInPoint(CodedInputStream.CreateInstance(packed), ExtensionRegistry.Empty);

            Assert.Equal(3, point.PointId);
            Assert.Equal(new[] { 5, 300 }, point.ClanIdsList);
            // Written back unpacked: a 0x10 tag (field 2, varint) before each value, so the output
            // is longer than the input.
            Assert.Equal(new byte[] { 0x08, 0x03, 0x10, 0x05, 0x10, 0xAC, 0x02 }, point.ToByteArray());
        }

        [Fact]
        public void NegativeInt32TakesTenBytes()
        {
            // An int32 of -1 is sign-extended to 64 bits before varint encoding, so nine 0xFF
            // bytes and a final 0x01 carry 9*7+1 = 64 set bits.
            byte[] bytes = { 0x08, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x01, 0x10, 0x02 };

            WishFailRequest request = new WishFailRequest(CodedInputStream.CreateInstance(bytes), ExtensionRegistry.Empty);

            Assert.Equal(-1, request.UnitId);
            Assert.Equal(2, request.StartTime);
            Assert.Equal(bytes, request.ToByteArray());
        }

        [Fact]
        public void ZigZagKeepsSmallNegativesShort()
        {
            MemoryStream bytes = new MemoryStream();
            CodedOutputStream output = CodedOutputStream.CreateInstance(bytes);
            // ZigZag maps -2 to 3 as (n << 1) ^ (n >> 31), so field 1 is just 0x08 0x03;
            // long.MinValue maps to the largest unsigned value.
            output.WriteSInt32(1, -2);
            output.WriteSInt64(2, long.MinValue);
            output.Flush();

            byte[] written = bytes.ToArray();
            Assert.Equal(new byte[] { 0x08, 0x03 }, new[] { written[0], written[1] });

            CodedInputStream input = CodedInputStream.CreateInstance(written);
            uint tag;
            int small;
            long large;
            // Each tag must be read before its value; the tag values are not checked.
            input.ReadTag(out tag);
            input.ReadSInt32(out small);
            input.ReadTag(out tag);
            input.ReadSInt64(out large);
            Assert.Equal(-2, small);
            Assert.Equal(long.MinValue, large);
        }

        [Fact]
        public void DefaultInstanceLeavesOptionalFieldsUnset()
        {
            Sh.Settings.UnitStatModifier empty = new Sh.Settings.UnitStatModifier(CodedInputStream.CreateInstance(new byte[0]), ExtensionRegistry.Empty);

            // An empty byte array parses to a message equal to the default instance, and both
            // serialise to the same bytes.
            Assert.False(Sh.Settings.UnitStatModifier.DefaultInstance.HasIsRelative);
            Assert.Equal(empty, Sh.Settings.UnitStatModifier.DefaultInstance);
            Assert.Equal(empty.ToByteArray(), Sh.Settings.UnitStatModifier.DefaultInstance.ToByteArray());
        }

        [Fact]
        public void TruncatedMessageThrows()
        {
            // The eight bytes end just after the first 'a' of sessionId, whose length byte
            // promises three, so the reader runs out of input mid-field.
            byte[] truncated = new byte[8];
            System.Array.Copy(RequestBytes, truncated, truncated.Length);

            Assert.Throws<InvalidProtocolBufferException>(() => new BaseRequest(CodedInputStream.CreateInstance(truncated), Registry()));
        }
    }
}
