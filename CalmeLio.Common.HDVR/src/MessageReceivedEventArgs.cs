namespace CalmeLio.Common.HDVR
{
    using System;

   /// <summary>
   /// Immutable carrier for one incoming message. All setters are private, so the four values stay
   /// fixed once the constructor has run.
   /// </summary>
   public class MessageReceivedEventArgs:EventArgs
    {
        /// <summary>
        /// The argument order matches EVAPI_Callback, so a callback's arguments can be passed
        /// straight through.
        /// </summary>
        public  MessageReceivedEventArgs(int param, int value, PayloadType payload, uint length)
        {
            Param = param;
            Value = value;
            Payload = payload;
            Length = length;
        }

        /// <summary>
        /// Param:
        /// display requests           index  of the display that the message is supposed to be targeted.
        /// live video requests       index  of the camera that the packet is supposed to be appended.
        /// stored video requests    index  of the camera that the packet is supposed to be appended.
        /// </summary>
        public int Param { get; private set; }

        /// <summary>
        /// Value:
        /// display requests           can be one of TagDisplayParameter options.
        /// live video requests       FrameTypeParam that identifies the types of the information.
        /// stored video requests     FrameTypeParam that identifies the types of the information.
        /// </summary>
        public int Value { get; private set; }

        /// <summary>
        /// Its size in bytes is given separately by Length.
        /// </summary>
        public PayloadType Payload { get; private set; }

        /// <summary>
        /// Length of the Payload in bytes
        /// </summary>
        public uint Length { get; private set; }
    }
}
