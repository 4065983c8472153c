/*
 * Carries an integer sort key that PropertySorter reads from a property's attributes; lower values
 * are listed first.
 */
using System;

namespace TORRELIO.Common {
	/// <summary>
	/// When applied to a property of a <see cref="PropertySorter"/> derived class, this attribute specifies the order of the property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class PropertyOrderAttribute : Attribute {

		/// <summary>
		/// The primary order; smaller values indicate that this property should come before those with higher numbers.
		/// </summary>
		public Int32 Order { get; private set; }


		/// <summary>
		/// Constructs an instance of the attribute.
		/// </summary>
		/// <param name="order">The order of this property. Properties without a order attribute or those with equal <see cref="PropertyOrderAttribute.Order"/> values will be sorted alphabetically.</param>
		public PropertyOrderAttribute(int order) {
			// Any int is accepted, including negatives, which sort ahead of zero.
			Order = order;
		}

	}
}
