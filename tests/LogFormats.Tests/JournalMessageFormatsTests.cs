using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;
using Xunit;

namespace LogFormats.Tests
{
    public class JournalMessageFormatsTests
    {
        static JournalMessageFormatsTests()
        {
            // as the program starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        [Fact]
        public void ObjectChangedMessageIsFormattedThroughItsFormat()
        {
            // a journal entry of type ObjectChanged stored with the object id of its format (47)
            string text = JournalMessageFormats.Format("ObjectChanged", 47,
                new object[] { "Door", "12", "Admin" }, CultureInfo.InvariantCulture);

            Assert.Equal("Door (ID: 12) was modified by 'Admin'.", text);
        }

        [Fact]
        public void MessageOfAnUnknownFormatShowsItsValuesQuoted()
        {
            string text = JournalMessageFormats.Format("ObjectChanged", 4242,
                new object[] { "Door", "12" }, CultureInfo.InvariantCulture);

            Assert.Equal("'Door'  '12'  ", text);
        }

        [Fact]
        public void ValuesMissingAtTheEndOfAMessagePrintEmpty()
        {
            // ObjectCreatedFormat1 (object id 43) takes type, id and operator
            string text = JournalMessageFormats.Format("ObjectCreated", 43,
                new object[] { "Door", "12" }, CultureInfo.InvariantCulture);

            Assert.Equal("Door (ID: 12) was created by ''.", text);
        }

        [Fact]
        public void LoginFailureCodeIsNamedFromTheAssemblysResources()
        {
            // the failure codes' texts stand in the assembly's Resources, under the codes' names
            var code = new OperatorLogin.LoginFailureCode("OperatorPasswordInvalid");

            Assert.NotNull(code.GetTranslatedName(CultureInfo.InvariantCulture));
        }
    }
}
