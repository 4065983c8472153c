/*
 * Orders the properties shown when an object is expanded in a property grid. It takes the
 * descriptors the base converter returns, ranks them by PropertyOrderAttribute and then by name,
 * and hands the resulting name list to the collection's Sort.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace TORRELIO.Common
{
	/// <summary>
	/// An expandable object converter that automatically orders the properties in an object grid according to their <see cref="PropertyOrderAttribute"/>, if present.
	/// </summary>
	public class PropertySorter : ExpandableObjectConverter
	{
		/// <summary>
		/// Returns whether this object supports properties, using the specified context.
		/// </summary>
		/// <returns>True if the <see cref="M:System.ComponentModel.TypeConverter.GetPropertiesSupported"/> method is supported; otherwise, false.</returns>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Returns the properties of the value, sorted by their <see cref="PropertyOrderAttribute"/> and then by name.
		/// </summary>
		/// <returns>A <see cref="T:System.ComponentModel.PropertyDescriptorCollection"/> with the properties that are exposed for this data type, or null if there are no properties.</returns>
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			// Starts from the base converter's descriptor set, already filtered by the attributes
			// argument.
			var col = base.GetProperties(context, value, attributes);

			// Sort the properties based on the PropertyOrderAttribute 
			var psl =
				from PropertyDescriptor desc in col
				let attr = desc.Attributes[typeof(PropertyOrderAttribute)] as PropertyOrderAttribute
				select new { Name = desc.Name, Order = attr != null ? attr.Order : Int32.MaxValue, };

			// Properties without the attribute get Int32.MaxValue and so come last. For A with no
			// attribute, B with order 2 and C with order 1, the names come out C, B, A.
			var sortedProp = psl.OrderBy(item => item.Order).ThenBy(item => item.Name).Select(item => item.Name).ToArray();

			// Sort arranges the descriptors in exactly this name order.
			return col.Sort(sortedProp);
		}
	}
}
