/*
 * Fails WPF binding validation only for a null value, reporting ErrorMessage. Any non-null value
 * passes, including an empty string.
 */
using System.Globalization;
using System.Windows.Controls;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Validation
{
    public class DetailColumnValidator : ValidationRule
    {
        private string _errorMessage;

        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
            }

        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            var errorResult = new ValidationResult(true, null);

            if (value == null)
            {
                // If ErrorMessage was never set, the failed result carries a null error content.
                errorResult = new ValidationResult(false, ErrorMessage);
            }

            return errorResult;
        }
    }
}
