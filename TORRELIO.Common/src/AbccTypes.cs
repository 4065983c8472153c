/*
 * Exposes ABCC data-type queries and byte conversions as static members that forward each call
 * unchanged to DataTypeConverter. No state is kept and no argument is checked here, so results,
 * null handling and exceptions are exactly those of DataTypeConverter. Every member is marked
 * Obsolete, so each use draws a compiler warning.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORRELIO.Common.Abcc;

namespace TORRELIO.Common
{
	/// <summary>
	/// Provides general information about the ABCC data types.
	/// </summary>
	[Obsolete("Use TORRELIO.Common.Abcc.DataTypeConverter instead.")]
	public static class AbccTypes
	{
		/// <summary>
		/// Gets the encoding used for ABCC string values.
		/// </summary>
		[Obsolete(@"Use TORRELIO.Common.Abcc.DataTypeConverter.StringEncoding instead.")]
		public static Encoding StringEncoding {
			// Read through on every access; nothing is cached in this class.
			get { return DataTypeConverter.StringEncoding; }
		}

		/// <summary>
		/// Returns an array containing all the data types that are supported by the ABCC as well as the C#/CLR types <see cref="System.String"/> and 
		/// <see cref="System.Boolean"/>. An element is listed thrice in the returned array if both a signed and an unsigned variant exist.
		/// </summary>
		[Obsolete(@"Use TORRELIO.Common.Abcc.DataTypeConverter.SupportedTypes instead.")]
		public static IList<Type> SupportedTypes
		{
			// Each read forwards to DataTypeConverter, so the list's contents and whether it can
			// be modified are decided there.
			get { return DataTypeConverter.SupportedTypes; }
		}

		/// <summary>
		/// Forwards the check unchanged; what counts as supported is decided entirely by
		/// DataTypeConverter.
		/// </summary>
		[Obsolete(@"Use TORRELIO.Common.Abcc.DataTypeConverter.IsSupportedType instead.")]
		public static bool IsSupportedType(Type type)
		{
			return DataTypeConverter.IsSupportedType(type);
		}

		/// <summary>
		/// Returns the size of the value if it is sent over the fieldbus network. Byte-aligned types will use the whole 
		/// byte used by the value; Boolean types will be truncated to one bit. Variable length types (e.g. string) will
		/// be truncated to whole 
		/// </summary>
		/// <param name="type">One of values returned by <see cref="SupportedTypes"/>.</param>
		/// <returns>The size in bits of the type with respect to the fieldbus.</returns>
		[Obsolete(@"Use TORRELIO.Common.Abcc.DataTypeConverter.GetFieldbusSizeOfType instead.")]
		public static int GetFieldbusSizeOfType(Type type)
		{
			// The result is in bits, not bytes, so a caller sizing a byte buffer from it must
			// divide by eight and round up.
			return DataTypeConverter.GetFieldbusSizeOfType(type);
		}

		/// <summary>
		/// Returns a sequence that contains each byte of the ABCC value.
		/// </summary>
		/// <param name="abccValue">A value of one of the CLR types that is mapped to ABCC data types.</param>
		/// <param name="toLittleEndian">
		/// If true, the CLR value will be converted to little endidness. Reversing the little endidness restores
		/// the CLR value.
		/// </param>
		/// <returns>A byte sequence of the ABCC value.</returns>
		[Obsolete(@"Use TORRELIO.Common.Abcc.DataTypeConverter.ConvertToBytes instead.")]
		public static IEnumerable<byte> ConvertToBytes(
			object abccValue,
			bool toLittleEndian)
		{
			// Passes toLittleEndian straight through, so the byte order is decided in
			// DataTypeConverter alone.
			return DataTypeConverter.ConvertToBytes(abccValue, toLittleEndian);
		}

		/// <summary>
		/// Restores and returns a Common Language Runtime (CLR) value from a sequence of bytes holding an 
		/// ABCC value.
		/// </summary>
		/// <param name="value">
		/// A sequence of bytes holding a value recieved from the ABCC. The sequence must use little endian 
		/// encoding. Big Endian encoding is only supported for <see cref="System.String"/>.
		/// </param>
		/// <param name="type">The CLR type that mapps to the type that the ABCC value is expected to be.</param>
		/// <param name="isLittleEndian">The endianess of the bytes.</param>
		/// <returns>The CLR value with field justification.</returns>
		/// <exception cref="System.ArgumentException">
		/// value is shorter than the adjusted size of the value.
		/// </exception>
		[Obsolete(@"Use TORRELIO.Common.Abcc.DataTypeConverter.ConvertFromBytes(IList<byte>, Type, bool) instead.")]
		public static object ConvertFromBytes(
			IList<byte> value,
			Type type,
			bool isLittleEndian)
		{
			// This overload and the next differ only in the list interface they accept. A byte
			// array or List<byte> implements both IList<byte> and IReadOnlyList<byte>, so passing
			// one directly is an ambiguous call and must be cast to one interface first.
			return DataTypeConverter.ConvertFromBytes(value, type, isLittleEndian);
		}

		/// <summary>
		/// Restores and returns a Common Language Runtime (CLR) value from a sequence of bytes holding an 
		/// ABCC value.
		/// </summary>
		/// <param name="value">
		/// A sequence of bytes holding a value recieved from the ABCC. The sequence must use little endian 
		/// encoding. Big Endian encoding is only supported for <see cref="System.String"/>.
		/// </param>
		/// <param name="type">The CLR type that mapps to the type that the ABCC value is expected to be.</param>
		/// <param name="isLittleEndian">The endianess of the bytes.</param>
		/// <returns>The CLR value with field justification.</returns>
		/// <exception cref="System.ArgumentException">
		/// value is shorter than the adjusted size of the value.
		/// </exception>
		[Obsolete(@"Use TORRELIO.Common.Abcc.DataTypeConverter.ConvertFromBytes(IReadOnlyList<byte>, Type, bool) instead.")]
		public static object ConvertFromBytes(
			IReadOnlyList<byte> value,
			Type type,
			bool isLittleEndian)
		{
			// Serves callers that hold only an IReadOnlyList<byte>, forwarding to the matching
			// DataTypeConverter overload.
			return DataTypeConverter.ConvertFromBytes(value, type, isLittleEndian);
		}
	}
}
