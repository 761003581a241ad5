/*
 * Carries the help a help provider shows for a property: a keyword, the HelpNavigator that says
 * how the keyword is used, and a help string, all fixed when the attribute is applied.
 */
using System;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// The help that an editor's help provider shows for a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class HelpProviderTextAttribute : Attribute
    {
        private readonly string _keyword;
        private readonly HelpNavigator _helpNavigator;
        private readonly string _helpString;

        /// <summary>
        /// Any of the three may be null; the values are stored as given, without checks.
        /// </summary>
        public HelpProviderTextAttribute(string keyword, HelpNavigator helpNavigator, string helpString)
        {
            _keyword = keyword;
            _helpNavigator = helpNavigator;
            _helpString = helpString;
        }

        public string Keyword
        {
            get { return _keyword; }
        }

        public HelpNavigator HelpNavigator
        {
            get { return _helpNavigator; }
        }

        public string HelpString
        {
            get { return _helpString; }
        }
    }
}
