/*
 * Reflection helpers: one lists an assembly's types while tolerating types that fail to load, and
 * the other tests a method for attributes of a given type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TORRELIO.Common
{
	/// <summary>
	/// Provides a set extension methods for the System.Reflection namespace.
	/// </summary>
	public static class ReflectionExtensions
	{
		/// <summary>
		/// Returns a list of all types in an assembly that were successfully loaded.
		/// </summary>
		/// <example>
		/// <code>
		/// AppDomain.CurrentDomain.GetAssemblies().SelectMany(asm => asm.GetLoadableTypes());
		/// </code>
		/// </example>
		/// <param name="assembly">The assembly.</param>
		/// <returns>A list of all types in an assembly that were successfully loaded.</returns>
		public static IEnumerable<Type> GetLoadableTypes(this Assembly assembly)
		{
			if (assembly == null)
			{
				throw new ArgumentNullException("assembly");
			}

			try
			{
				// GetTypes throws ReflectionTypeLoadException when any type cannot be loaded, for
				// instance because a dependency is missing.
				return assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException ex)
			{
				// The exception's Types array holds null for each type that failed, so the nulls
				// are filtered out and the rest are still returned; this Where result is evaluated
				// lazily.
				return ex.Types.Where(item => item != null);
			}
		}

		/// <summary>
		/// Returns whether a method has any attribute that derives from <typeparamref name="TAttribute"/>.
		/// </summary>
		/// <typeparam name="TAttribute">The attribute that will be considered.</typeparam>
		/// <param name="methodInfo">The method that will have its custom attributes considered.</param>
		/// <returns>True if the method has any attribute that derives from <typeparamref name="TAttribute"/>, otherwise false.</returns>
		public static bool HasAttribute<TAttribute>(this MethodInfo methodInfo) where TAttribute : Attribute
		{
			// Subclasses of TAttribute also match, but attributes on base-class versions of an
			// overridden method are ignored because inherit is false.
			return methodInfo.GetCustomAttributes<TAttribute>(inherit: false).Any();
		}
	}
}
