/*
 * Static helpers with no shared state: a regex syntax check, this assembly's product version and
 * path, a member name taken from a lambda, a property read by name through reflection, and an
 * absolute-URI test.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;

namespace ModernUILogViewer.Business
{
    static class Utility
    {
        
        /// <summary>
        /// Matching against an empty string is enough to make the pattern parse. Both parse errors
        /// and a null pattern raise ArgumentException types, so both return false.
        /// </summary>
        public static bool IsValidRegex(string pattern)
        {
            try
            {
                Regex.Match(String.Empty, pattern);
            }
            catch (ArgumentException)
            {
                return false;
            }

            return true;
        }

        public static Version GetProductVersion()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            var fvi = FileVersionInfo.GetVersionInfo(assembly.Location);
            // The Version constructor throws unless ProductVersion has the form
            // major.minor[.build[.revision]], so "1.2.3-beta" fails.
            return new Version(fvi.ProductVersion);
        }

        public static string GetAppLocation()
        {
            return Assembly.GetExecutingAssembly().Location;
        }

        /// <summary>
        /// A Convert node appears when a value-type member is boxed to T, as in x =&gt; x.Count
        /// with T object. Any other body must be a member access, or the cast throws.
        /// </summary>
        public static string GetPropertyName<P, T>(Expression<Func<P, T>> expression)
        {
            if (expression.Body is UnaryExpression)
            {
                var unaryExpression = (UnaryExpression)expression.Body;
                if (unaryExpression.NodeType == ExpressionType.Convert)
                {
                    var memberExpression = (MemberExpression)unaryExpression.Operand;
                    return memberExpression.Member.Name;
                }
            }

            var body = (MemberExpression)expression.Body;
            return body.Member.Name;
        }

        public static object GetPropValue(object src, string propName)
        {
            // GetProperty returns null for an unknown name, so a missing property throws
            // NullReferenceException here.
            return src.GetType().GetProperty(propName).GetValue(src, null);
        }

        public static bool IsUrl(string path)
        {
            // Only an absolute URI counts; a bare file name or a file path returns false.
            return Uri.IsWellFormedUriString(path, UriKind.Absolute);
        }
    }
}
