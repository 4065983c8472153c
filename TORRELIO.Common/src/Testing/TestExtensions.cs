namespace TORRELIO.Common.Testing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    using TORRELIO.Common.Properties;

    /// <summary>Contains extension methods related to testing.</summary>
    public static class TestExtensions
    {
        /// <summary>Gets the methods contained within the <paramref name="assembly"/> which have an "Async Void" method signature.</summary>
        /// <param name="assembly">The <see cref="Assembly"/> to search for "Async Void" methods.</param>
        /// <returns>An <see cref="IEnumerable{T}"/> of the "Async Void" <see cref="MethodInfo"/> instances contained within the <paramref name="assembly"/> that do not have the <see cref="IntentionalAsyncVoidAttribute"/>.</returns>
        public static IEnumerable<MethodInfo> GetAsyncVoidMethods(this Assembly assembly)
        {
            var methods = from type in assembly.GetLoadableTypes()
                          from method in type.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                          where method.HasAttribute<AsyncStateMachineAttribute>()
                          where !method.HasAttribute<IntentionalAsyncVoidAttribute>()
                          where method.ReturnType == typeof(void)
                          select method;

            return methods;
        }

        /// <summary>Assert that the <paramref name="assembly" /> does not contain any illegal "Async Void" methods.</summary>
        /// <param name="assembly">The <see cref="Assembly"/> to check.</param>
        /// <param name="assertionMessage">When this method returns, contains the assertion message, or <c>null</c> if the assertion is true.</param>
        /// <returns><c>true</c> if the assertion was true, otherwise <c>false</c>.</returns>
        /// <remarks>The "assertionMessage" output parameter is <b>not</b> localized.</remarks>
        public static bool AssertNoAsyncVoidMethods(this Assembly assembly, out string assertionMessage)
        {
            var methods = (from method in assembly.GetAsyncVoidMethods()
                           select string.Format("{0}.{1}", method.DeclaringType.Name, method.Name)).ToList();

            assertionMessage = methods.Any() ? string.Format(Resources.AssertNoAsyncVoidMethods_Header, methods.Count, assembly.GetName().Name, string.Join(Environment.NewLine, methods)) : null;

            return !methods.Any();
        }
    }
}
