using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using Xunit;

namespace DataServiceLayer.Tests
{
    /// <summary>
    /// A data service error carries a resource id; its message is the data service layer's resource text
    /// for that id, formatted with the error's arguments, as the client shows it to the operator.
    /// </summary>
    public class DataServiceExceptionTests
    {
        [Fact]
        public void MessageIsTheResourceTextFormattedWithTheArguments()
        {
            Exception cause = new InvalidOperationException("inner");
            DataServiceException error = new DataServiceException("DATA_SERVICE_EXCEPTION", cause, "Name = ?");

            Assert.Equal("DataServiceException: Filter Name = ? is invalid.", error.Message);
            Assert.Same(cause, error.InnerException);
            Assert.Equal("DATA_SERVICE_EXCEPTION", error.Fault.ResourceId);
        }

        [Fact]
        public void ExtendedErrorInfoIsKeptPerCode()
        {
            DataServiceException error = new DataServiceException("INVALID_OBJECTKEY") { ReasonCode = DataServiceLayerExceptionCode.NumericRangeError };
            error.SetExtendedErrorInfo(DataServiceExceptionExtensionCodes.MinValue, 1);
            error.SetExtendedErrorInfo(DataServiceExceptionExtensionCodes.MaxValue, 31);

            Assert.Equal("The object key passed in is not valid.", error.Message);
            Assert.Equal(31, error.GetExtendedErrorInfo(DataServiceExceptionExtensionCodes.MaxValue));
            Assert.Null(error.GetExtendedErrorInfo(DataServiceExceptionExtensionCodes.NewValue));
        }
    }
}
