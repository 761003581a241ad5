using LanneDex.CrossFire.Common.Shared;
using System;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Represents the format data for the Keypad Command Activity log category.
    /// </summary>
    public class KeypadCommandActivity : JournalLogTypeBase
    {
        /// <summary>
        /// Ties this log category to its format base, so format classes derived from
        /// KeypadCommandActivityFormat belong here.
        /// </summary>
        public override Type FormatBaseType => typeof(KeypadCommandActivityFormat);
        public override string Name => GetType().Name;
        public override string ResourceName => (GetType().Assembly.GetName().Name + ".Properties.Resources");
    }
}
