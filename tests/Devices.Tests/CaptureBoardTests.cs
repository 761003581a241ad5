using System;
using System.Collections.Generic;
using CaptureBoardLib;
using VideoCameraLib;
using Xunit;

namespace Devices.Tests
{
    /// <summary>
    /// The frame-grabber drivers (013): what the shared FlashPoint logic hands to the card's entry
    /// points, recorded in place of the card as the owner assigns them.
    /// </summary>
    public class CaptureBoardTests
    {
        [Fact]
        public void SerialSetupTurnsTheStoredIndexesIntoPortParameters()
        {
            Flash128 board = new Flash128(new CCD1000());
            List<short[]> setups = new List<short[]>();
            List<short> checkedAt = new List<short>();
            board.m_FPSetupSerial = (ad, irq, baud, bits, parity, stop) => { setups.Add(new[] { ad, irq, baud, bits, parity, stop }); return -5; };
            board.m_FPCheckSwitch = ad => { checkedAt.Add(ad); return 0; };

            board.baseAddress = "0x2a0";
            board.irqValue = 2;
            board.baudValue = 12;
            board.dataBitsValue = 3;
            board.parityValue = 2;
            board.stopBitsValue = 1;
            // The switch check's status is the result; the port setup's is not.
            Assert.Equal(0, board.SetupSerial());
            // 38400 baud goes to the card as the same 16 bits in a signed short.
            Assert.Equal(new short[] { 672, 12, -27136, 8, 2, 2 }, setups[0]);
            Assert.Equal(672, checkedAt[0]);

            board.baseAddress = "2C0";
            board.baudValue = 11;
            board.stopBitsValue = 0;
            board.SetupSerial();
            Assert.Equal(new short[] { 704, 12, 9600, 8, 2, 1 }, setups[1]);

            // An address that is not one of the card's falls back to the first.
            board.baseAddress = "0x300";
            board.SetupSerial();
            Assert.Equal(512, setups[2][0]);
            Assert.Equal(512, checkedAt[2]);
        }

        [Fact]
        public void CaptureGrabsWithTheCameraFlashOnlyWhenAsked()
        {
            CCD1000 camera = new CCD1000();
            camera.alignValue = 1;
            camera.fDelayValue = 3;
            camera.lDelayValue = 7;
            camera.flashTypeValue = 4;
            camera.flashIrisDelayValue = 9;
            Flash3D board = new Flash3D(camera);
            List<short[]> grabs = new List<short[]>();
            board.m_FPVideoGrab = (align, type, first, last) => { grabs.Add(new[] { align, type, first, last }); return 0; };
            board.m_FPGetVideoRect = (short type, ref short x, ref short y, ref short w, ref short h) => { w = 640; h = 480; return 0; };
            board.m_FPScreenToDIB = (x, y, w, h, where, addr) => 0;
            board.m_FPAutoWindow = (hWnd, flags) => 6;

            // The window is released after the copy, and that call's status is returned.
            Assert.Equal(6, board.CaptureVideo(true));
            Assert.Equal(new short[] { 1, 4, 3, 9 }, grabs[0]);
            board.CaptureVideo(false);
            Assert.Equal(new short[] { 1, 0, 3, 7 }, grabs[1]);
        }
    }
}
