using System;
using LanneDex.CrossFire.Common.CustomControlDataFramework;
using Xunit;

namespace Contracts.Tests
{
    /// <summary>A custom control's own settings, as a control keeps them in a CustomControlBaseData subclass.</summary>
    [Serializable]
    public class CaptionControlData : CustomControlBaseData
    {
        public string Caption;
        public int Columns;
    }

    public class CustomControlDataTests
    {
        [Fact]
        public void ControlDataComesBackFromItsCompressedBytes_WithoutTheBlobStoredElsewhere()
        {
            var data = new CaptionControlData { Caption = "Lobby doors", Columns = 3, SerializedControlData = new byte[] { 1, 2, 3 } };

            byte[] bytes = CustomControlDataSerializer.Serialize(data);
            var back = Assert.IsType<CaptionControlData>(CustomControlDataSerializer.Deserialize(bytes));

            Assert.Equal("Lobby doors", back.Caption);
            Assert.Equal(3, back.Columns);
            // the serialized blob is kept by another mechanism and is not part of the stream
            Assert.Null(back.SerializedControlData);
        }
    }
}
