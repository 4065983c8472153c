/*
 * Maps the ABCC data types to CLR types and converts their values to and from bytes. Numbers are
 * written with BitConverter and reversed where the machine's byte order differs from the one asked
 * for; a Boolean is one byte (0 or 1) and a string is one byte a character in StringEncoding.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace TORRELIO.Common.Abcc
{
	/// <summary>
	/// Provides information about the ABCC data types and conversions of their values.
	/// </summary>
	public static class DataTypeConverter
	{
		private static readonly IList<Type> supportedTypes = new ReadOnlyCollection<Type>(new[]
		{
			typeof(bool), typeof(sbyte), typeof(byte), typeof(short), typeof(ushort), typeof(int), typeof(uint),
			typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(string),
		});

		/// <summary>
		/// Gets the encoding used for ABCC string values: ISO 8859-1, one byte a character.
		/// </summary>
		public static Encoding StringEncoding { get; } = Encoding.GetEncoding(28591);

		/// <summary>
		/// Gets the CLR types that map to ABCC data types, <see cref="System.String"/> and <see cref="System.Boolean"/> included.
		/// </summary>
		public static IList<Type> SupportedTypes => supportedTypes;

		/// <summary>
		/// Returns whether the type maps to an ABCC data type.
		/// </summary>
		public static bool IsSupportedType(Type type)
		{
			if (type == null)
			{
				throw new ArgumentNullException(nameof(type));
			}

			return supportedTypes.Contains(type);
		}

		/// <summary>
		/// Returns the size in bits of a value of the type on the fieldbus: a Boolean is one bit, a byte-aligned type
		/// its whole bytes, and a string one byte a character (the size of one character is returned).
		/// </summary>
		public static int GetFieldbusSizeOfType(Type type)
		{
			if (!IsSupportedType(type))
			{
				throw new ArgumentException("Not a supported ABCC type: " + type + ".", nameof(type));
			}

			return type == typeof(bool) ? 1 : 8 * GetByteSize(type);
		}

		/// <summary>
		/// Returns the bytes of the ABCC value, little endian if <paramref name="toLittleEndian"/> is true, else big endian.
		/// </summary>
		public static IEnumerable<byte> ConvertToBytes(object abccValue, bool toLittleEndian)
		{
			if (abccValue == null)
			{
				throw new ArgumentNullException(nameof(abccValue));
			}

			byte[] bytes;
			switch (abccValue)
			{
				case string text: return StringEncoding.GetBytes(text);
				case bool flag: return new[] { (byte)(flag ? 1 : 0) };
				case sbyte number: return new[] { (byte)number };
				case byte number: return new[] { number };
				case short number: bytes = BitConverter.GetBytes(number); break;
				case ushort number: bytes = BitConverter.GetBytes(number); break;
				case int number: bytes = BitConverter.GetBytes(number); break;
				case uint number: bytes = BitConverter.GetBytes(number); break;
				case long number: bytes = BitConverter.GetBytes(number); break;
				case ulong number: bytes = BitConverter.GetBytes(number); break;
				case float number: bytes = BitConverter.GetBytes(number); break;
				case double number: bytes = BitConverter.GetBytes(number); break;
				default: throw new ArgumentException("Not a supported ABCC type: " + abccValue.GetType() + ".", nameof(abccValue));
			}

			if (BitConverter.IsLittleEndian != toLittleEndian)
			{
				Array.Reverse(bytes);
			}

			return bytes;
		}

		/// <summary>
		/// Restores a CLR value of the type from the bytes of an ABCC value; a string takes all the bytes.
		/// </summary>
		/// <exception cref="ArgumentException">value is shorter than the size of the type.</exception>
		public static object ConvertFromBytes(IList<byte> value, Type type, bool isLittleEndian)
		{
			if (value == null)
			{
				throw new ArgumentNullException(nameof(value));
			}

			return ConvertFromBytes(value.ToArray(), type, isLittleEndian);
		}

		/// <summary>
		/// Restores a CLR value of the type from the bytes of an ABCC value; a string takes all the bytes.
		/// </summary>
		/// <exception cref="ArgumentException">value is shorter than the size of the type.</exception>
		public static object ConvertFromBytes(IReadOnlyList<byte> value, Type type, bool isLittleEndian)
		{
			if (value == null)
			{
				throw new ArgumentNullException(nameof(value));
			}

			return ConvertFromBytes(value.ToArray(), type, isLittleEndian);
		}

		private static object ConvertFromBytes(byte[] value, Type type, bool isLittleEndian)
		{
			if (!IsSupportedType(type))
			{
				throw new ArgumentException("Not a supported ABCC type: " + type + ".", nameof(type));
			}
			if (type == typeof(string))
			{
				return StringEncoding.GetString(value);
			}

			int size = GetByteSize(type);
			if (value.Length < size)
			{
				throw new ArgumentException("value is shorter than the size of " + type.Name + ".", nameof(value));
			}

			var bytes = value.Take(size).ToArray();
			if (BitConverter.IsLittleEndian != isLittleEndian)
			{
				Array.Reverse(bytes);
			}

			switch (Type.GetTypeCode(type))
			{
				case TypeCode.Boolean: return bytes[0] != 0;
				case TypeCode.SByte: return (sbyte)bytes[0];
				case TypeCode.Byte: return bytes[0];
				case TypeCode.Int16: return BitConverter.ToInt16(bytes, 0);
				case TypeCode.UInt16: return BitConverter.ToUInt16(bytes, 0);
				case TypeCode.Int32: return BitConverter.ToInt32(bytes, 0);
				case TypeCode.UInt32: return BitConverter.ToUInt32(bytes, 0);
				case TypeCode.Int64: return BitConverter.ToInt64(bytes, 0);
				case TypeCode.UInt64: return BitConverter.ToUInt64(bytes, 0);
				case TypeCode.Single: return BitConverter.ToSingle(bytes, 0);
				default: return BitConverter.ToDouble(bytes, 0);
			}
		}

		private static int GetByteSize(Type type)
		{
			return type == typeof(bool) || type == typeof(string) ? 1 : System.Runtime.InteropServices.Marshal.SizeOf(type);
		}
	}
}
