/*
 * Static helpers for checking regex patterns, reading the running assembly's product version and
 * path, and reading properties by reflection; the methods share no state.
 */
namespace ModernUILogViewer.Helper {
    using System;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows;

    using FirstFloor.ModernUI.Windows.Controls;

    internal static class Utility
    {
        public static bool IsValidRegex(string pattern)
        {
            try
            {
                // Matching empty input still parses the pattern, so a malformed or null pattern
                // throws an ArgumentException subtype and gives false.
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
            FileVersionInfo fvInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            return new Version(fvInfo.ProductVersion);
        }

        public static string GetAppLocation()
        {
            return Assembly.GetExecutingAssembly().Location;
        }

        #region GetPropertyName
        /// <summary>
        /// This method return the property name of the given object
        /// </summary>
        public static string GetPropertyName<P, T>(Expression<Func<P, T>> expression)
        {

            // A value-type member returned as object, e.g. x => x.Count with T = object, is
            // wrapped in a Convert node.
            if (expression.Body is UnaryExpression)
            {
                UnaryExpression ue = (UnaryExpression)expression.Body;
                if (ue.NodeType == ExpressionType.Convert)
                {
                    MemberExpression me = (MemberExpression)ue.Operand;
                    return me.Member.Name;
                }
            }
            // Any other body, such as a method call, throws InvalidCastException here.
            MemberExpression exp = (MemberExpression)expression.Body;

            return exp.Member.Name;
        }
        #endregion

        public static object GetPropValue(object src, string propName)
        {
            // An unmatched name makes GetProperty return null, so this throws.
            return src.GetType().GetProperty(propName).GetValue(src, null);
        }
    }
}
