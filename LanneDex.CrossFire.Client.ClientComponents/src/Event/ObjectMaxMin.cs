namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// Structure containing min-max values for object
    /// </summary>
    internal struct ObjectMaxMin
    {
        /// <summary>
        /// Minimum value
        /// </summary>
        public int nMin;

        /// <summary>
        /// Maximum value
        /// </summary>
        public int nMax;

        /// <summary>
        /// Value
        /// </summary>
        public int nValue;
    }
}
