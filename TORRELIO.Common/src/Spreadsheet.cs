/*
 * Converts between spreadsheet cell names and zero-based indices. Ranges such as A1:C10 are split
 * at the colon. Names are parsed into row and column numbers, with column letters read as
 * bijective base 26 (A = 1 … Z = 26, AA = 27). The reverse methods rebuild the names from indices,
 * and the two directions round-trip.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace TORRELIO.Common {
	/// <summary>
	/// Provides tools for Excel.
	/// </summary>
	public class Spreadsheet {
		/// <summary>
		/// Returns a tuple that contains the left- and right-hand sides of a range. E.g. A1:C10 is split 
		/// into the tuple { Item1 = A1, Item2 = C10 }.
		/// </summary>
		/// <param name="range">A range such as A1:C10.</param>
		/// <returns>A tuple that contains the left- and right-hand sides of a range.</returns>
		/// <exception cref="T:ArgumentNullException">Thrown if range is null.</exception>
		/// <exception cref="T:ArgumentException">Thrown if range is not valid.</exception>
		public static Tuple<string, string> SplitRange(string range) {
			if (range == null) {
				throw new ArgumentNullException("range");
			}
			// Exactly one colon is required, so both A1 and A1:B2:C3 are rejected; the two halves
			// are not checked to be cell names.
			if (range.Count(character => character == ':') != 1) {
				throw new ArgumentException("Not a valid range.", "range");
			}

			var parts = range.Split(new[] { ':', });
			return Tuple.Create(parts[0], parts[1]);
		}

		/// <summary>
		/// Returns the Excel row (zero-based) and column (zero-based) indices of a cell.
		/// </summary>
		/// <param name="cellIdentifier">The Excel cell identifier in the form &lt;one or more letters, e.g. AAA&gt;&lt;one or more digits, e.g. &gt;. Each compartment does not need to be 1 character and 1 digit long.</param>
		/// <param name="rowIndex">The Excel row index (zero-based) of the cell.</param>
		/// <param name="columnIndex">The Excel column index (zero-based) of the cell.</param>
		/// <exception cref="T:ArgumentNullException">Thrown if cellIdentifier is null.</exception>
		/// <exception cref="T:ArgumentException">Thrown if cellIdentifier is invalid.</exception>
		public static void IdentifierToIndices(string cellIdentifier, out int rowIndex, out int columnIndex) {
			if (cellIdentifier == null) {
				throw new ArgumentNullException("cellIdentifier");
			}
			// Case-insensitive check that the name is letters followed by digits with nothing
			// else, so $A$1 or A1B is rejected.
			if (!Regex.IsMatch(cellIdentifier, "^[a-zA-Z]+[0-9]+$")) {
				throw new ArgumentException("Invalid cell identifier", "cellIdentifier");
			}

			var match = Regex.Match(cellIdentifier.ToUpperInvariant(), "^([A-Z]+)([0-9]+)$");

			//
			// 0 based index.
			//
			rowIndex = int.Parse(match.Groups[2].Value);
			// Rows are 1-based in the name, so A12 gives row index 11 and A0 gives -1; a digit
			// string too long for an int makes int.Parse throw OverflowException.
			rowIndex--;

			//
			// 0 based index.
			//
			columnIndex = 0;
			var letters = match.Groups[1].Value;
			foreach (var c in letters) {
				// The letters were upper-cased above, so subtracting 65 and adding 1 maps A..Z to
				// 1..26. For AB the running value goes 1, then 1 * 26 + 2 = 28, and the final
				// decrement gives column index 27.
				var val = c - 65 + 1;
				columnIndex *= 26;
				columnIndex += val;
			}
			columnIndex--;
		}

		/// <summary>
		/// Returns the Excel column identifier in the form A...Z,AA...AZ,...,ZZ,...,AAA...AAZ...ZZZ.
		/// </summary>
		/// <param name="columnIndex">The zero-based column index.</param>
		/// <returns>The Excel column identifier.</returns>
		/// <exception cref="T:ArgumentException">Thrown if cell index is invalid.</exception>
		public static string ColumnIndexToIdentifier(int columnIndex) {
			if (columnIndex < 0) {
				throw new ArgumentException("Invalid column index", "columnIndex");
			}

			// Algorithm found at http://stackoverflow.com/a/181596

			columnIndex++; // Make it 1-based

			string identifier = "";

			while (columnIndex != 0) {
				// Subtracting 1 before the modulo makes up for the missing zero digit. For column
				// index 27, the value 28 gives remainder 1 (B) and leaves 1; that gives remainder
				// 0 (A) and leaves 0, so the result is AB.
				int modulo = (columnIndex - 1) % 26;
				identifier = ((char)(65 + modulo)).ToString() + identifier;
				columnIndex = (columnIndex - modulo) / 26;
			}

			return identifier;
		}

		/// <summary>
		/// Returns the Excel cell identifier in the form &lt;one or more upper-cased letters, e.g. AAA&gt;&lt;one or more digits, e.g. 044&gt;.
		/// </summary>
		/// <param name="rowIndex">The zero-based row index of the cell.</param>
		/// <param name="columnIndex">The zero-based column index of the cell.</param>
		/// <returns>The Excel cell identifier.</returns>
		/// <exception cref="T:ArgumentException">Thrown if cell indices are invalid.</exception>
		public static string IndicesToIdentifier(int rowIndex, int columnIndex) {
			if (rowIndex < 0) {
				throw new ArgumentException("Invalid row index", "rowIndex");
			}
			if (columnIndex < 0) {
				throw new ArgumentException("Invalid column index", "columnIndex");
			}

			// The format puts the column letters before the 1-based row, so row 11, column 27
			// becomes AB12.
			return string.Format("{1}{0}", rowIndex + 1, ColumnIndexToIdentifier(columnIndex));
		}
	}
}
