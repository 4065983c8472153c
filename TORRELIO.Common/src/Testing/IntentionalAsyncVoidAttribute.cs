namespace TORRELIO.Common.Testing
{
    using System;

    /// <summary>When applied to an method, indicates that the developer intended for the method to have an async void method signature.</summary>
    /// <remarks>"Async Void" is used for So-called "fire and forget" tasks, as well as event handler methods. An "Async Void" method is a method that uses the <b>async</b> (functions) keyword in the definition, but which has a <see cref="void"/> return type. This indicates, even more than just marking the method as <b>async</b>, a truly "fire and forget" task has been defined.</remarks>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class IntentionalAsyncVoidAttribute : Attribute
    {
        /// <summary>
        /// Gets the rationale as to why the method is/must remain an <see cref="async"/> <see cref="void"/> method.
        /// </summary>
        public string Rationale { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="IntentionalAsyncVoidAttribute"/> class.
        /// </summary>
        /// <param name="rationale">
        /// A <see cref="string"/> describing the rationale for the method remaining an <see cref="async"/> <see cref="void"/> method.
        /// </param>
        public IntentionalAsyncVoidAttribute(string rationale = null)
        {
            Rationale = rationale;
        }
    }
}
