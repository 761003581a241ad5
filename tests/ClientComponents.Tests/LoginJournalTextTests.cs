using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace ClientComponents.Tests
{
    /// <summary>
    /// A rejected login, journalled as the operator's login check journals it, reads in the
    /// journal view with its codes turned into the texts of the format's resources.
    /// </summary>
    public class LoginJournalTextTests
    {
        static LoginJournalTextTests()
        {
            // as the program starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        [Fact]
        public void ARejectedLoginWithItsFailureCodeReadsWithItsCodesTranslated()
        {
            // the entry of Operator's login failure journal (a wrong password)
            var journal = new Journaling4("OperatorLogin");
            journal.AddMessageItem("NodeName", "WS1");
            journal.AddMessageItem("ApplicationName", "AdminWorkstation");
            journal.AddMessageItem("StateCode", OperatorLoginFormat.JournalLogOperatorLoginCode.LoginAttemptRejected.ToString());
            journal.SetMessageCode("FailureCode", OperatorLoginFormat.JournalOperatorLoginFailureCode.OperatorPasswordInvalid.ToString(),
                (int)OperatorLoginFormat.JournalOperatorLoginFailureCode.OperatorPasswordInvalid);
            journal.FormatType = 6;

            // as it is stored (with its option, its format still to be found) and read by the journal view
            var entry = new JournalLog { MessageType = journal.MessageType, PrimaryObjectName = "bob", XmlMessage = journal.XmlMessage };
            entry.FormatType = journal.MessageOptionID;

            // the failure code's text in the resources is its own name
            Assert.Equal("Operator 'bob' Login Attempt Rejected on computer 'WS1' using AdminWorkstation due to OperatorPasswordInvalid.", entry.MessageText);
        }
    }
}
