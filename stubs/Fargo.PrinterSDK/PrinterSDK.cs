// Stand-in for the card printer SDK Fargo.PrinterSDK (card movement and the printers' MIFARE and
// iCLASS encoders), a device that is not here: no printer of the given name is found, so each
// object is made but every call that needs the printer throws, as the SDK does when the printer
// does not answer. The encoders' callers catch that and report their SDK error.
using System;

namespace Fargo.PrinterSDK
{
    /// <summary>Where a card can be moved inside the printer.</summary>
    public enum Station
    {
        PrintExit = 0,
        Hopper = 1,
        Reader = 2,
        MifareStation = 3,
        SmartCardStation = 4,
    }

    /// <summary>The hopper a card is taken from.</summary>
    public enum InputHopper
    {
        Hopper1 = 1,
        Hopper2 = 2,
        Current = 3,
    }

    public enum MIFARECardType
    {
        MifareProximity = 0,
    }

    public enum MIFAREAuthenticateStateControl
    {
        KeyA = 0,
        KeyB = 1,
    }

    internal static class Printer
    {
        internal static Exception NotFound(string printerName)
        {
            return new InvalidOperationException("The card printer \"" + printerName + "\" was not found.");
        }
    }

    /// <summary>Moves the card between the printer's stations.</summary>
    public class Movement
    {
        private readonly string _printerName;

        public Movement(string printerName)
        {
            _printerName = printerName;
        }

        public void MoveTo(Station station)
        {
            throw Printer.NotFound(_printerName);
        }
    }

    /// <summary>The printer's MIFARE encoder.</summary>
    public class MIFARECard
    {
        private readonly string _printerName;

        public MIFARECard(string printerName, string port)
        {
            _printerName = printerName;
        }

        public string EncoderVersion() { throw Printer.NotFound(_printerName); }

        public string SelectFirstCard() { throw Printer.NotFound(_printerName); }

        public byte[] SendAPDU(byte[] command) { throw Printer.NotFound(_printerName); }

        public void LoadReaderKey(int block, MIFAREAuthenticateStateControl key, byte[] keyData, out short status)
        {
            throw Printer.NotFound(_printerName);
        }

        public byte[] ReadBlock(MIFARECardType type, MIFAREAuthenticateStateControl key, int block, out short status)
        {
            throw Printer.NotFound(_printerName);
        }

        public void WriteBlock(MIFARECardType type, MIFAREAuthenticateStateControl key, int block, byte[] data, out short status)
        {
            throw Printer.NotFound(_printerName);
        }

        public void Close() { }
    }

    /// <summary>The printer's iCLASS encoder.</summary>
    public class iCLASSCard
    {
        private readonly string _printerName;

        public iCLASSCard(string printerName, string port)
        {
            _printerName = printerName;
        }

        public string SelectCard(int slot, int mode) { throw Printer.NotFound(_printerName); }

        public string ReadCard(InputHopper hopper) { throw Printer.NotFound(_printerName); }

        public void Close() { }
    }
}
