/// <summary>Contains general utility functions that are not specific to other business logic.</summary>
namespace TORRELIO.Common
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Net;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>Provides utility methods.</summary>
    public static class Utility
    {
        /// <summary>Gets the description of the specified <paramref name="value"/>.</summary>
        /// <param name="value">The <see cref="Enum"/> value.</param>
        /// <returns>The value of the <see cref="DescriptionAttribute"/> associated with the <paramref name="value"/>, -or- the name of the field, if no <see cref="DescriptionAttribute"/> is specified.</returns>
        public static string GetEnumDescription(this Enum value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            var field = value.GetType().GetField(value.ToString());

            if (field != null)
            {
                var attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attributes.Length > 0)
                {
                    return attributes[0].Description;
                }
            }

            return value.ToString();
        }

        /// <summary>Gets the value of an enumeration type from its description.</summary>
        /// <typeparam name="T">The <see cref="Type"/> of the enumeration.</typeparam>
        /// <param name="description">The description of the enumeration value to attempt to get the value of. Typically this value is set using the <see cref="DescriptionAttribute"/> attribute.</param>
        /// <returns>The enumeration value whos description attribute matches <paramref name="description"/>.</returns>
        /// <exception cref="ArgumentException"><typeparamref name="T"/> is not an enumeration.</exception>
        /// <exception cref="ArgumentException">The <paramref name="description"/> did not match a field on the enumeration.</exception>
        public static T GetEnumValueFromDescription<T>(string description)
        {
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("The specified type " + typeof(T).Name + " is not an enumeration.");
            }

            foreach (var field in typeof(T).GetFields())
            {
                if (Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute descriptionAttribute)
                {
                    if (descriptionAttribute.Description == description)
                    {
                        return (T)field.GetValue(null);
                    }
                }
                else if (field.Name == description)
                {
                    return (T)field.GetValue(null);
                }
            }

            throw new ArgumentException("Found no " + typeof(T).Name + " value matching '" + description + "'.", nameof(description));
        }

        /// <summary>Attempts to get the value of an enumeration type from its description. If the <paramref name="description"/> does not match any enumeration field, the result is <c>false</c>. This method does not throw an exception.</summary>
        /// <typeparam name="T">The <see cref="Type"/> of the enumeration.</typeparam>
        /// <param name="description">The description of the enumeration value to attempt to get the value of. Typically this value is set using the <see cref="DescriptionAttribute"/> attribute.</param>
        /// <param name="value">When this method returns, contains the value of the enumeration represented by the specified <paramref name="value"/>, if the description exists in the enumeration; otherwise, the default value of <typeparamref name="T"/>.</param>
        /// <returns><c>true</c> when the <paramref name="description"/> matches an enumeration field and <paramref name="value"/> has been set appropriately; otherwise, <c>false</c>.</returns>
        /// <exception cref="ArgumentException"><typeparamref name="T"/> is not an enumeration.</exception>
        public static bool TryGetEnumValueFromDescription<T>(string description, out T value)
        {
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("The specified type " + typeof(T).Name + " is not an enumeration.");
            }

            foreach (var field in typeof(T).GetFields())
            {
                if (Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute descriptionAttribute)
                {
                    if (descriptionAttribute.Description == description)
                    {
                        value = (T)field.GetValue(null);
                        return true;
                    }
                }
                else if (field.Name == description)
                {
                    value = (T)field.GetValue(null);
                    return true;
                }
            }

            value = default;
            return false;
        }

        /// <summary>Casts the specified value into an instance of the defined enumeration type.</summary>
        /// <typeparam name="T">An enumeration type (must be an enumeration type).</typeparam>
        /// <param name="value">An arbitrarily typed value, that is either the same type as the underlying type of <typeparamref name="T"/>, or can be cast into the same type.</param>
        /// <returns>An instance of the enumeration, with the value being a casted copy of <paramref name="value"/>.</returns>
        [Obsolete("Use a direct cast instead unless Code Contracts is used.")]
        public static T ToEnum<T>(this byte value) where T : struct
        {
            return InternalToEnum<T>(value);
        }

        /// <summary>Casts the specified value into an instance of the defined enumeration type.</summary>
        /// <typeparam name="T">An enumeration type (must be an enumeration type).</typeparam>
        /// <param name="value">An arbitrarily typed value, that is either the same type as the underlying type of <typeparamref name="T"/>, or can be cast into the same type.</param>
        /// <returns>An instance of the enumeration, with the value being a casted copy of <paramref name="value"/>.</returns>
        [Obsolete("Use a direct cast instead unless Code Contracts is used.")]
        public static T ToEnum<T>(this int value) where T : struct
        {
            return InternalToEnum<T>(value);
        }

        /// <summary>Casts the specified value into an instance of the defined enumeration type.</summary>
        /// <typeparam name="T">An enumeration type (must be an enumeration type).</typeparam>
        /// <param name="value">An arbitrarily typed value, that is either the same type as the underlying type of <typeparamref name="T"/>, or can be cast into the same type.</param>
        /// <returns>An instance of the enumeration, with the value being a casted copy of <paramref name="value"/>.</returns>
        [Obsolete("Use a direct cast instead unless Code Contracts is used.")]
        public static T ToEnum<T>(this ushort value) where T : struct
        {
            return InternalToEnum<T>(value);
        }

        /// <summary>Casts the specified value into an instance of the defined enumeration type.</summary>
        /// <typeparam name="T">An enumeration type (must be an enumeration type).</typeparam>
        /// <param name="value">An arbitrarily typed value, that is either the same type as the underlying type of <typeparamref name="T"/>, or can be cast into the same type.</param>
        /// <returns>An instance of the enumeration, with the value being a casted copy of <paramref name="value"/>.</returns>
        [Obsolete("Use a direct cast instead unless Code Contracts is used.")]
        public static T ToEnum<T>(this uint value) where T : struct
        {
            return InternalToEnum<T>(value);
        }

        /// <summary>Casts the specified value into an instance of the defined enumeration type.</summary>
        /// <typeparam name="T">An enumeration type (must be an enumeration type).</typeparam>
        /// <param name="value">An arbitrarily typed value, that is either the same type as the underlying type of <typeparamref name="T"/>, or can be cast into the same type.</param>
        /// <returns>An instance of the enumeration, with the value being a casted copy of <paramref name="value"/>.</returns>
        private static T InternalToEnum<T>(object value) where T : struct
        {
            var type = typeof(T);
            if (!type.IsEnum)
            {
                throw new InvalidOperationException("Expected an enumeration type, got type " + type.Name + ".");
            }

            return (T)Enum.ToObject(type, value);
        }

        /// <summary>Gets the name of the property as a typed <see cref="string"/>, based on the specified expression.</summary>
        /// <typeparam name="TPropertySource">The <see cref="Type"/> from which the property is referenced.</typeparam>
        /// <param name="expression">The expression from which to get the property name.</param>
        /// <returns>The member name of the property referenced by the expression.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="expression"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException">The expression is not specified in the correct format.</exception>
        [Obsolete("Use the C# keyword nameof instead.")]
        public static string GetPropertyName<TPropertySource>(Expression<Func<TPropertySource, object>> expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException(nameof(expression));
            }

            var lambda = (LambdaExpression)expression;

            MemberExpression memberExpression;
            if (lambda.Body is UnaryExpression unaryExpression)
            {
                memberExpression = unaryExpression.Operand as MemberExpression;
            }
            else
            {
                memberExpression = lambda.Body as MemberExpression;
            }

            if (memberExpression == null)
            {
                throw new ArgumentException("You must pass a lambda of the form: 'n => n.PropertyName'.", nameof(expression));
            }

            return memberExpression.Member.Name;
        }

        /// <summary>Gets the name of the property as a typed <see cref="string"/>, based on the specified expression.</summary>
        /// <typeparam name="T">The <see cref="Type"/> of the property referenced by the expression.</typeparam>
        /// <param name="expression">The expression from which to get the property name.</param>
        /// <returns>The member name of the property referenced by the expression.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="expression"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException">The expression is not specified in the correct format.</exception>
        [Obsolete("Use the C# keyword nameof instead.")]
        public static string GetPropertyName<T>(Expression<Func<T>> expression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException(nameof(expression));
            }

            MemberExpression memberExpression = expression.Body as MemberExpression;
            if (memberExpression == null)
            {
                throw new ArgumentException("You must pass a lambda of the form: '() => Class.Property' or '() => object.Property'.", nameof(expression));
            }

            return memberExpression.Member.Name;
        }

        /// <summary>Converts a byte array to a hexadecimal string.</summary>
        /// <param name="bytesToDump">The bytes dump into a hex string.</param>
        /// <returns>A string of hexadecimal encoding of the inputted bytes in this format: "C0 A7 3F 03".</returns>
        public static string HexDump(IEnumerable<byte> bytesToDump)
        {
            if (bytesToDump == null)
            {
                throw new ArgumentNullException("bytesToDump");
            }

            return Converter.ToHexString(bytesToDump, " ");
        }

        /// <summary>Count each distinct value within the specified <paramref name="values"/>.</summary>
        /// <typeparam name="T">The <see cref="Type"/> of values.</typeparam>
        /// <param name="values">The values to perform the distinct-count on.</param>
        /// <returns>An <see cref="IEnumerable{T}"/> of <see cref="Tuple{T1,T2}"/> where <see cref="Tuple{T1,T2}.Item1"/> = value and <see cref="Tuple{T1,T2}.Item2"/> = count.</returns>
        public static IEnumerable<Tuple<T, int>> CountDistinct<T>(IEnumerable<T> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values");
            }

            return from item in values.GroupBy(item => item)
                   select new Tuple<T, int>(item.Key, item.Count());
        }

        /// <summary>Attempts to delete the file at the provided path.</summary>
        /// <param name="path">The full path to the file that should try to be deleted.</param>
        /// <returns>When <c>null</c>, indicating no exception occured and the file was deleted, otherwise the exception that was caught while doing the file delete operation.</returns>
        public static Exception TryDeleteFile(string path)
        {
            try
            {
                File.Delete(path);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Waits for either all the <see cref="Task"/> instances to complete execution or a timeout occurs and cancels the provided <paramref name="cancellationToken"/>.</summary>
        /// <param name="tasks">The wait for one of the tasks to hit this state.</param>
        /// <param name="millisecondsTimeout">The number of milliseconds to wait, or <see cref="Timeout.Infinite"/> (-1) to wait indefinitely.</param>
        /// <param name="cancellationToken">The cancellation token to observe.</param>
        /// <param name="waitOrBreakOptions">A bitwise combination of the enumeration values that specify what effect the tasks reaching various states will have.</param>
        /// <returns>A <b>bool</b> indicating whether the <paramref name="tasks"/> array completed before the timeout occurred.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="tasks"/> is <c>null</c>.</exception>
        public static bool WaitOrBreakAll(Task[] tasks, int millisecondsTimeout, CancellationToken cancellationToken, WaitOrBreakOptions waitOrBreakOptions)
        {
            if (tasks == null)
            {
                throw new ArgumentNullException("tasks");
            }

            if (millisecondsTimeout < 0 && millisecondsTimeout != Timeout.Infinite)
            {
                throw new ArgumentOutOfRangeException("millisecondsTimeout");
            }

            var linkedTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

            bool breakForFault = (waitOrBreakOptions & WaitOrBreakOptions.BreakForFault) == WaitOrBreakOptions.BreakForFault;
            bool breakForCancellation = (waitOrBreakOptions & WaitOrBreakOptions.BreakForCancellation) == WaitOrBreakOptions.BreakForCancellation;
            foreach (Task task in tasks)
            {
                task.ContinueWith(item =>
                {
                    if ((item.IsFaulted && breakForFault) || (item.IsCanceled && breakForCancellation))
                    {
                        linkedTokenSource.Cancel();
                    }
                },
                    linkedTokenSource.Token,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Current);
            }

            try
            {
                return Task.WaitAll(tasks, millisecondsTimeout, linkedTokenSource.Token);
            }
            finally
            {
                // Cancelling first drops the continuations that have not run, so none of them uses the
                // disposed source; disposing releases the source's registration on the caller's token.
                linkedTokenSource.Cancel();
                linkedTokenSource.Dispose();
            }
        }

        /// <summary>Creates a <see cref="IList"/> for the specified <see cref="Type"/>.</summary>
        /// <param name="listElementType">The <see cref="Type"/> of the elements that will contained in the list.</param>
        /// <returns>A <see cref="IList"/> instance of type <see cref="List{T}"/> where T is the specified <paramref name="listElementType"/>.</returns>
        public static IList CreateGenericListOfType(Type listElementType)
        {
            if (listElementType == null)
            {
                throw new ArgumentNullException("listElementType");
            }

            var type = typeof(List<>).MakeGenericType(listElementType);
            var list = (IList)Activator.CreateInstance(type);
            return list;
        }

        /// <summary>Converts a key value pair collection into an HTTP GET query string key-value pair collection format.</summary>
        /// <typeparam name="T">The value type of the <paramref name="parameters"/> collection.</typeparam>
        /// <param name="parameters">The URI key value pair collection to encode.</param>
        /// <returns>The encoded URI in HTTP GET query string key-value pair format, as "?Key1=Value1&amp;Key2=Value2".</returns>
        public static string AsHttpGetQueryString<T>(this IEnumerable<KeyValuePair<string, T>> parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }

            StringBuilder sb = new StringBuilder();
            foreach (var item in parameters.Where(item => item.Value != null))
            {
                sb.AppendFormat(CultureInfo.InvariantCulture, "&{0}={1}", WebUtility.UrlEncode(item.Key), WebUtility.UrlEncode(item.Value.ToString()));
            }

            if (sb.Length > 0)
            {
                sb[0] = '?';
            }

            return sb.ToString();
        }
    }
}
