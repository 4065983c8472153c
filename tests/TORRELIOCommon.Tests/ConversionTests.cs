/*
 * Checks the byte conversion helpers in both byte orders: fixed-size integers and
 * one-byte-per-character strings through Converter, hex text through Converter and Utility, and
 * typed values through AbccTypes and DataTypeConverter, which the tests expect to give the same
 * results. Each group first round-trips values, then pins exact byte layouts, and then checks that
 * short buffers, null buffers and unsupported types are rejected with argument exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORRELIO.Common;
using TORRELIO.Common.Abcc;
using Xunit;

namespace TORRELIOCommon.Tests
{
    public class ConversionTests
    {
        [Fact]
        public void ConverterWritesAndReadsIntegersInBothByteOrders()
        {
            var buffer = new byte[4];
            // Big-endian puts the most significant byte first, so 0x01020304 becomes 1, 2, 3, 4.
            Converter.GetBytes(buffer, 0x01020304, bigEndian: true);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, buffer);
            Assert.Equal(0x01020304, Converter.ToInt32(buffer, bigEndian: true));
            // With no byte order given the bytes are read little-endian, so the same buffer 1, 2,
            // 3, 4 reads as 0x04030201.
            Assert.Equal(0x04030201, Converter.ToInt32(buffer));

            // -2 as a short is 0xFFFE and only needs the first two bytes of the four-byte buffer.
            Converter.GetBytes(buffer, (short)-2);
            Assert.Equal((short)-2, Converter.ToInt16(buffer));
            Converter.GetBytes(buffer, uint.MaxValue);
            // uint.MaxValue fills all four bytes with 0xFF, and reading those as a signed int
            // gives -1.
            Assert.Equal(-1, Converter.ToInt32(buffer));
        }

        [Fact]
        public void ConverterRejectsMissingAndShortBuffers()
        {
            Assert.Throws<ArgumentNullException>(() => Converter.GetBytes(null, 1));
            // An int needs four bytes, so a three-byte buffer is too short.
            Assert.Throws<ArgumentException>(() => Converter.GetBytes(new byte[3], 1));
            // Each character takes one byte, so "abc" needs three bytes and two are not enough.
            Assert.Throws<ArgumentException>(() => Converter.GetBytes(new byte[2], "abc"));
            Assert.Throws<ArgumentException>(() => Converter.ToUInt16(new byte[1]));
        }

        [Fact]
        public void ConverterStringsTakeOneByteACharacter()
        {
            var buffer = new byte[5];
            // The string is cut to five characters to match the five-byte buffer.
            Converter.GetBytes(buffer, "Zürich".Substring(0, 5));
            // ü is stored as the single byte 0xFC, its ISO-8859-1 code, rather than a multi-byte
            // UTF-8 sequence.
            Assert.Equal(new byte[] { 0x5A, 0xFC, 0x72, 0x69, 0x63 }, buffer);
            Assert.Equal("Züric", Converter.ToString(buffer));
        }

        [Fact]
        public void HexPrintingSeparatesEachByte()
        {
            Assert.Equal("0A-FF", Converter.ToHexString(new byte[] { 0x0A, 0xFF }, "-"));
            // The Select turns the array into a plain IEnumerable so the sequence overload is
            // tested as well as the array one.
            Assert.Equal("0A-FF", Converter.ToHexString(new byte[] { 0x0A, 0xFF }.Select(item => item), "-"));
            // An empty input gives an empty string with no separator.
            Assert.Equal(string.Empty, Converter.ToHexString(new byte[0], "-"));
            Assert.Equal("0AFF", new byte[] { 0x0A, 0xFF }.ToHexString());
            // HexDump puts a space between bytes.
            Assert.Equal("C0 A7", Utility.HexDump(new byte[] { 0xC0, 0xA7 }));
        }

        /// <summary>
        /// Yields each of the 12 sample values once per byte order, giving 24 theory cases that
        /// cover every integer width, both floating-point types, bool and string.
        /// </summary>
        public static IEnumerable<object[]> AbccValues()
        {
            foreach (var littleEndian in new[] { true, false })
            {
                foreach (var value in new object[] { true, (sbyte)-5, (byte)200, (short)-1234, (ushort)60000, -123456789, 4000000000u, -5000000000L, ulong.MaxValue, 1.5f, -2.25, "text" })
                {
                    yield return new[] { value, littleEndian };
                }
            }
        }

        [Theory]
        [MemberData(nameof(AbccValues))]
        public void AbccValuesConvertToBytesAndBack(object value, bool littleEndian)
        {
            var bytes = AbccTypes.ConvertToBytes(value, littleEndian).ToList();

            // The casts choose the IList and IReadOnlyList overloads, so both converters are
            // checked against the same bytes.
            Assert.Equal(value, AbccTypes.ConvertFromBytes((IList<byte>)bytes, value.GetType(), littleEndian));
            Assert.Equal(value, DataTypeConverter.ConvertFromBytes((IReadOnlyList<byte>)bytes, value.GetType(), littleEndian));
        }

        [Fact]
        public void AbccBytesFollowTheByteOrderAsked()
        {
            Assert.Equal(new byte[] { 0x34, 0x12 }, DataTypeConverter.ConvertToBytes((short)0x1234, true));
            Assert.Equal(new byte[] { 0x12, 0x34 }, DataTypeConverter.ConvertToBytes((short)0x1234, false));
            // Only the first two bytes are read for a ushort, so the trailing 0xFF is ignored and
            // 0x34, 0x12 read little-endian give 0x1234.
            Assert.Equal((ushort)0x1234, DataTypeConverter.ConvertFromBytes((IList<byte>)new byte[] { 0x34, 0x12, 0xFF }, typeof(ushort), true));
        }

        [Fact]
        public void AbccTypesAndTheirFieldbusSizes()
        {
            Assert.Contains(typeof(string), AbccTypes.SupportedTypes);
            Assert.True(AbccTypes.IsSupportedType(typeof(uint)));
            Assert.False(AbccTypes.IsSupportedType(typeof(DateTime)));
            // Fieldbus sizes are counted in bits: 1 for bool, 8 for sbyte, 32 for float.
            Assert.Equal(1, AbccTypes.GetFieldbusSizeOfType(typeof(bool)));
            Assert.Equal(8, AbccTypes.GetFieldbusSizeOfType(typeof(sbyte)));
            Assert.Equal(32, AbccTypes.GetFieldbusSizeOfType(typeof(float)));
            Assert.Same(DataTypeConverter.StringEncoding, AbccTypes.StringEncoding);
        }

        [Fact]
        public void AbccConversionsRejectShortValuesAndUnsupportedTypes()
        {
            Assert.Throws<ArgumentException>(() => DataTypeConverter.ConvertFromBytes((IList<byte>)new byte[] { 1, 2, 3 }, typeof(int), true));
            Assert.Throws<ArgumentException>(() => DataTypeConverter.ConvertFromBytes((IList<byte>)new byte[4], typeof(DateTime), true));
            // ToList forces the byte sequence to be enumerated, so the assertion holds whether the
            // type check runs at the call or during enumeration.
            Assert.Throws<ArgumentException>(() => DataTypeConverter.ConvertToBytes(DateTime.Now, true).ToList());
            Assert.Throws<ArgumentException>(() => DataTypeConverter.GetFieldbusSizeOfType(typeof(decimal)));
        }
    }
}
