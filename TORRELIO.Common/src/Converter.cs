/*
 * Converts between raw bytes and bool, byte, 16- and 32-bit integers and strings, writing into
 * caller-supplied buffers and reading from read-only byte lists. Every writer and reader checks
 * for a null buffer and a minimum length before touching it. The integer methods take a bigEndian
 * flag that defaults to little-endian order, so both sides of a conversion must pass the same
 * flag. Strings go through Abcc.DataTypeConverter.StringEncoding in both directions, and
 * ToHexString renders byte sequences as two-digit uppercase hex text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORRELIO.Common
{
    /// <summary>
    /// A set of utilities to perform conversions between byte arrays and various data types.
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// Writes the given boolean value to the given buffer using little endian bit ordering.<para />
        /// Throws if the buffer is null or has insufficient space.
        /// </summary>
        public static void GetBytes(IList<byte> output, bool value)
        {
            if (output == null)
            {
                throw new ArgumentNullException(nameof(output));
            }
            if (output.Count < 1)
            {
                throw new ArgumentException("output must have space for the value.", nameof(output));
            }

            // True is stored as 1 and false as 0; ToBool reads any non-zero byte back as true.
            output[0] = (byte)(value ? 1 : 0);
        }

        /// <summary>
        /// Writes the given byte value to the given buffer using little endian bit ordering.<para />
        /// Throws if the buffer is null or has insufficient space.
        /// </summary>
        public static void GetBytes(IList<byte> output, byte value)
        {
            if (output == null)
            {
                throw new ArgumentNullException(nameof(output));
            }
            if (output.Count < 1)
            {
                throw new ArgumentException("output must have space for the value.", nameof(output));
            }

            output[0] = value;
        }

        /// <summary>
        /// Writes the given short value to the given buffer using <paramref name="bigEndian"/> bit ordering.<para />
        /// Throws if the buffer is null or has insufficient space.
        /// </summary>
        public static void GetBytes(IList<byte> output, short value, bool bigEndian = false)
        {
            if (output == null)
            {
                throw new ArgumentNullException(nameof(output));
            }
            if (output.Count < 2)
            {
                throw new ArgumentException("output must have space for the value.", nameof(output));
            }

            // The loop emits the low byte first and then shifts it away, and the i++ inside the
            // index expression advances the counter. With bigEndian the slot is mirrored as 1 - i.
            // Example: 0x1234 writes {0x34, 0x12} little-endian and {0x12, 0x34} big-endian.
            for (int i = 0; i < 2;)
            {
                output[bigEndian ? 1 - i++ : i++] = (byte)(value & 0xFF);
                // The arithmetic shift keeps the sign, so -2 (0xFFFE) writes 0xFE and then 0xFF,
                // matching its two's complement bytes.
                value = (short)(value >> 8);
            }
        }

        /// <summary>
        /// Writes the given unsigned 16 bit value to the given buffer using <paramref name="bigEndian"/> bit ordering.<para />
        /// Throws if the buffer is null or has insufficient space.
        /// </summary>
        public static void GetBytes(IList<byte> output, ushort value, bool bigEndian = false)
        {
            if (output == null)
            {
                throw new ArgumentNullException(nameof(output));
            }
            if (output.Count < 2)
            {
                throw new ArgumentException("output must have space for the value.", nameof(output));
            }

            // Same byte walk as the short overload; here the shift fills with zeros because the
            // value is unsigned.
            for (int i = 0; i < 2;)
            {
                output[bigEndian ? 1 - i++ : i++] = (byte)(value & 0xFF);
                value = (ushort)(value >> 8);
            }
        }

        /// <summary>
        /// Writes the given int value to the given buffer using <paramref name="bigEndian"/> bit ordering.<para />
        /// Throws if the buffer is null or has insufficient space.
        /// </summary>
        public static void GetBytes(IList<byte> output, int value, bool bigEndian = false)
        {
            if (output == null)
            {
                throw new ArgumentNullException(nameof(output));
            }
            if (output.Count < 4)
            {
                throw new ArgumentException("output must have space for the value.", nameof(output));
            }

            // Four iterations, low byte first; with bigEndian the slot is 3 - i. So 0x01020304
            // becomes {0x01, 0x02, 0x03, 0x04} big-endian and {0x04, 0x03, 0x02, 0x01}
            // little-endian.
            for (int i = 0; i < 4;)
            {
                output[bigEndian ? 3 - i++ : i++] = (byte)(value & 0xFF);
                value = value >> 8;
            }
        }

        /// <summary>
        /// Writes the given uint value to the given buffer using <paramref name="bigEndian"/> bit ordering.<para />
        /// Throws if the buffer is null or has insufficient space.
        /// </summary>
        public static void GetBytes(IList<byte> output, uint value, bool bigEndian = false)
        {
            if (output == null)
            {
                throw new ArgumentNullException(nameof(output));
            }
            if (output.Count < 4)
            {
                throw new ArgumentException("output must have space for the value.", nameof(output));
            }

            for (int i = 0; i < 4;)
            {
                output[bigEndian ? 3 - i++ : i++] = (byte)(value & 0xFF);
                value = value >> 8;
            }
        }

        /// <summary>
        /// Writes the given string value to the given buffer.<para />
        /// Throws if the buffer is null or has insufficient space.
        /// </summary>
        public static void GetBytes(IList<byte> output, string value)
        {
            if (output == null)
            {
                throw new ArgumentNullException(nameof(output));
            }
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }
            if (output.Count < value.Length)
            {
                throw new ArgumentException("output must have space for the value.", nameof(output));
            }

            // Encoded bytes are copied from index 0 onward; slots of output after them keep their
            // previous contents.
            int i = 0;
            foreach (var byteValue in Abcc.DataTypeConverter.StringEncoding.GetBytes(value))
            {
                output[i++] = byteValue;
            }
        }

        /// <summary>
        /// Reads a boolean value. Throws if input is null or there are not enough bytes to parse.
        /// </summary>
        public static bool ToBool(IReadOnlyList<byte> input)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }
            if (input.Count < 1)
            {
                throw new ArgumentException("Not enough bytes to parse.", nameof(input));
            }

            // Any non-zero byte counts as true, so 0x02 reads as true even though GetBytes only
            // writes 0 or 1.
            return input[0] != 0;
        }

        /// <summary>
        /// Reads an unsigned byte value. Throws if input is null or there are not enough bytes to parse.
        /// </summary>
        public static byte ToUInt8(IReadOnlyList<byte> input)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }
            if (input.Count < 1)
            {
                throw new ArgumentException("Not enough bytes to parse.", nameof(input));
            }

            return input[0];
        }

        /// <summary>
        /// Reads a 16 bit signed integer value using <paramref name="bigEndian"/> bit ordering. Throws if input is null or there are not enough bytes to parse.
        /// </summary>
        public static short ToInt16(IReadOnlyList<byte> input, bool bigEndian = false)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }
            // Only the first two elements are read, so a longer list is accepted and read from its
            // start.
            if (input.Count < 2)
            {
                throw new ArgumentException("Not enough bytes to parse.", nameof(input));
            }

            // The value is built in an unsigned accumulator and cast at the end, so 0xFF 0xFF
            // reinterprets as -1 instead of overflowing. The loop takes the most significant byte
            // first: little-endian reads input[1] then input[0], and big-endian reads input[0]
            // then input[1].
            ushort result = 0;
            for (int i = 2; i > 0; i--)
            {
                result <<= 8;
                result |= input[bigEndian ? 1 - (i - 1) : (i - 1)];
            }
            return (short)result;
        }

        /// <summary>
        /// Reads a 16 bit unsigned integer value using <paramref name="bigEndian"/> bit ordering. Throws if input is null or there are not enough bytes to parse.
        /// </summary>
        public static ushort ToUInt16(IReadOnlyList<byte> input, bool bigEndian = false)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }
            if (input.Count < 2)
            {
                throw new ArgumentException("Not enough bytes to parse.", nameof(input));
            }

            // Same accumulation as ToInt16 without the final cast. Example: {0x34, 0x12} gives
            // 0x1234 little-endian and 0x3412 big-endian.
            ushort result = 0;
            for (int i = 2; i > 0; i--)
            {
                result <<= 8;
                result |= input[bigEndian ? 1 - (i - 1) : (i - 1)];
            }
            return result;
        }

        /// <summary>
        /// Reads a 32 bit signed integer value using <paramref name="bigEndian"/> bit ordering. Throws if input is null or there are not enough bytes to parse.
        /// </summary>
        public static int ToInt32(IReadOnlyList<byte> input, bool bigEndian = false)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }
            if (input.Count < 4)
            {
                throw new ArgumentException("Not enough bytes to parse.", nameof(input));
            }

            // Each step shifts the accumulated bytes up by eight bits and ORs in the next one,
            // most significant first. A top byte of 0x80 or higher lands in the sign bit, so
            // {0x00, 0x00, 0x00, 0x80} read little-endian gives int.MinValue.
            int result = 0;
            for (int i = 4; i > 0; i--)
            {
                result <<= 8;
                result |= input[bigEndian ? 3 - (i - 1) : (i - 1)];
            }
            return result;
        }

        /// <summary>
        /// Reads a 32 bit unsigned integer value using <paramref name="bigEndian"/> bit ordering. Throws if input is null or there are not enough bytes to parse.
        /// </summary>
        public static uint ToUInt32(IReadOnlyList<byte> input, bool bigEndian = false)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }
            if (input.Count < 4)
            {
                throw new ArgumentException("Not enough bytes to parse.", nameof(input));
            }

            // Unsigned counterpart of ToInt32: the four 0xFF bytes that read as -1 there read as
            // uint.MaxValue here.
            uint result = 0;
            for (int i = 4; i > 0; i--)
            {
                result <<= 8;
                result |= input[bigEndian ? 3 - (i - 1) : (i - 1)];
            }
            return result;
        }

        /// <summary>
        /// Read an ASCII encoded string from the given input.
        /// </summary>
        public static string ToString(IReadOnlyList<byte> input)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            // Uses the same encoding as GetBytes(string) and decodes every element, copying the
            // list into an array first.
            return Abcc.DataTypeConverter.StringEncoding.GetString(input.ToArray());
        }

        /// <summary>
        /// Converts the given sequence of bytes to a hexadecimal, string representation where each byte is separated by the given <paramref name="separator"/>.
        /// </summary>
        public static string ToHexString(IEnumerable<byte> byteValues, string separator)
        {
            if (byteValues == null)
            {
                throw new ArgumentNullException(nameof(byteValues));
            }

            // A sequence that is not a collection has no known count, so it takes the simpler
            // string.Join path. A collection lets the builder be sized up front: count times two
            // hex digits plus one separator.
            if (!(byteValues is ICollection<byte> collection))
            {
                return string.Join(separator, byteValues.Select(item => item.ToString("X2")));
            }

            var sb = new System.Text.StringBuilder(collection.Count * (2 + separator.Length));
            foreach (var item in collection)
            {
                // Every byte is followed by the separator, including the last one, which the trim
                // below removes.
                sb.AppendFormat("{0:X2}{1}", item, separator);
            }
            // The guard keeps an empty collection at an empty string, since the length cannot be
            // cut below zero. Example: {0x0A, 0xFF} with "-" builds "0A-FF-" and returns "0A-FF".
            if (sb.Length > 0)
            {
                sb.Length -= separator.Length;
            }
            return sb.ToString();
        }
    }
}
