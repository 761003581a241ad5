using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    // Creates the e-mail messages the visit notices fill in and hand to EmailUtility.SendEmail.
    public class EmailMessageFactory
    {
        private static readonly EmailMessageFactory _instance = new EmailMessageFactory();

        public static EmailMessageFactory Instance
        {
            get { return _instance; }
        }

        // CommunicationEndPoint has the one end point, so every message starts the same way.
        public EmailMessageInfo CreateMessage(int communicationEndPoint)
        {
            return new EmailMessageInfo();
        }
    }
}
