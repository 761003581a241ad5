// Stand-in for SDKsHelpS3Class.ZeBraS3Printer, the helper that moves a card to the contactless
// encoder of a Series 3 card printer and ejects it, through the printer maker's SDK: the printer is
// a device that is not here, so no printer is found and the card is not moved. The encoder's PC/SC
// reader then finds no card, and that is what its caller reports.
namespace SDKsHelpS3Class
{
    public class ZeBraS3Printer
    {
        /// <summary>The printer the last move was asked of; empty until then.</summary>
        public string PrinterName { get; private set; } = "";

        public void MoveSmartCardToContactlessEncoderPosition(string printerName)
        {
            PrinterName = printerName;
        }

        public void EjectContactlessSmartcard()
        {
        }
    }
}
