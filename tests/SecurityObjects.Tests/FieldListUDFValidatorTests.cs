/*
 * Calls the validator for one user-defined character field with a null value, first marked
 * mandatory and then optional. The mandatory call must throw a DataServiceException whose resource
 * id names the mandatory rule, and the optional call must return without throwing.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;
using PropertyRef = LanneDex.CrossFire.Common.Shared.PropertyGroup.PropertyRef;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// A visit's user-defined text field, as Visit.Validate checks each field of the visit site's
    /// list before the visit is saved.
    /// </summary>
    public class FieldListUDFValidatorTests
    {
        [Fact]
        public void AnUnsetMandatoryTextFieldIsRefusedAsMandatoryAndAnOptionalOnePasses()
        {
            // A length range of 0 to 50 lets the optional case pass on length.
            UdfFieldDef def = new UdfFieldDef { Name = "Host", FieldType = UdfFieldType.Character, MinLength = 0, MaxLength = 50 };
            PropertyRef field = new PropertyRef { FieldName = "UDF__Host", IsMandatory = true };
            object value = null;

            DataServiceException refusal = Assert.Throws<DataServiceException>(
                () => FieldListUDFValidator.Validate(def, field, field.FieldName, "Host", ref value));
            Assert.Equal("UdfValidationError_IsMandatory", refusal.ResourceId);

            // The same null value, with only the mandatory flag changed, is expected to pass.
            field.IsMandatory = false;
            FieldListUDFValidator.Validate(def, field, field.FieldName, "Host", ref value);
        }
    }
}
