/*
 * Drives the serial camera models through their settings calls with the serial writer swapped for
 * a recorder, and checks the exact command strings each call produces, in order. Record installs
 * the recorder and Bytes spells binary frames as strings, so both kinds of command can be compared
 * with Assert.Equal.
 */
using System.Collections.Generic;
using VideoCameraLib;
using Xunit;

namespace Devices.Tests
{
    /// <summary>
    /// The serial camera models (120): the commands each one hands to the capture board's serial writer.
    /// </summary>
    public class VideoCameraCommandTests
    {
        private static List<string> Record(VideoCamera camera)
        {
            List<string> sent = new List<string>();
            // Each command is appended as it is written and 0 is returned. The list handed back is
            // the one the delegate fills, so every call made after Record shows up in it.
            camera.writeSerialBytes = cmd => { sent.Add(cmd); return 0; };
            return sent;
        }

        private static string Bytes(params int[] codes)
        {
            // Each code becomes one char, so a binary frame such as Bytes(0x81, 0x01) is a
            // two-character string that compares directly with what the writer received.
            char[] chars = new char[codes.Length];
            for (int i = 0; i < codes.Length; i++)
                chars[i] = (char)codes[i];
            return new string(chars);
        }

        [Fact]
        public void Ccd1000SetupSendsInitThenEachSettingSignedTwice()
        {
            CCD1000 camera = new CCD1000();
            List<string> sent = Record(camera);
            camera.liveIrisValue = -12;
            camera.saturationValue = 0;
            camera.brightnessValue = 5;
            camera.contrastValue = -3;
            camera.hueValue = 7;
            camera.backLightValue = -30;
            camera.detailValue = 30;

            camera.SetupCamera();

            // PR1 and WBA lead, then each setting twice, in the order iris, FCA, saturation,
            // brightness, contrast, hue, backlight, detail. Every expected string gets \r\n
            // appended before it is compared.
            string[] expected = { "PR1", "WBA", "IR-12", "IR-12", "FCA", "GN+00", "GN+00", "CR+0", "CR+0", "BR+5", "BR+5",
                "GN-3", "GN-3", "TN+7", "TN+7", "BL-30", "BL-30", "DT+30", "DT+30" };
            Assert.Equal(expected.Length, sent.Count);
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i] + "\r\n", sent[i]);
        }

        [Fact]
        public void Ccd2000FramesCarryTheMagnitudeInHexAndTheirByteSumChecksum()
        {
            CCD2000 camera = new CCD2000();
            List<string> sent = Record(camera);

            camera.SetContrast(0);
            camera.SetBackLight(5);
            camera.SetBrightness(-10);
            // Per the expected frames, 26 appears as 1A and -10 as 0A: the magnitude in hex,
            // without its sign.
            camera.SetIrisLevel(26);
            camera.SetSharpness(3);
            camera.SetSharpness(-20);

            // contrast 0 is the model's own AGC level 0 frame
            Assert.Equal(new[] { "*00870000B9", "*00840500BB", "*00910A00C5", "*008A1A00D5", "*00B60300C5", "*00B60000C2" }, sent);
        }

        [Fact]
        public void Ccd2000ManualFocusSendsTheElevenCharacterFrame()
        {
            CCD2000 camera = new CCD2000();
            List<string> sent = Record(camera);

            camera.SetFocusMode(false);

            Assert.Equal(new[] { "*004F0000C4" }, sent);
        }

        [Fact]
        public void VideoAssociatesBrightnessScalesTheSettingRangeOntoSevenSteps()
        {
            VideoAssociates camera = new VideoAssociates();
            List<string> sent = Record(camera);

            camera.SetBrightness(30);
            camera.SetBrightness(3);
            camera.SetBrightness(-12);

            Assert.Equal(new[]
            {
                Bytes(0x81, 0x01, 0x04, 0x4E, 0, 0, 0, 7, 0xFF),
                Bytes(0x81, 0x01, 0x04, 0x4E, 0, 0, 0, 1, 0xFF),
                Bytes(0x81, 0x01, 0x04, 0x4E, 15, 15, 15, 13, 0xFF),
            }, sent);
        }
    }
}
