using System;

namespace MapConversion
{
    /// <summary>
    /// VectorLayer class
    /// </summary>
    public class VectorLayer
    {
        #region Constructors

        /// <summary>
        /// VectorLayer Constructor
        /// </summary>
        public VectorLayer()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="layername">Name of layer</param>
        /// <param name="index">Index of layer</param>
        /// <param name="isCCURE">Is layer a CCURE layer</param>
        /// <param name="display">Display layer</param>
        public VectorLayer(string layername, int index, bool isCCURE, bool display)
        {
            // Upper-casing here matches SmartIcon, which upper-cases layer names before comparing
            // them.
            _name = layername.ToUpper();
            _index = index;
            _isCCURELayer = isCCURE;
            _display = display;
            _iconcount = 0;
            _originalname = String.Empty;
        }

        #endregion

        #region Private

        /// <summary>
        /// Layer Name
        /// </summary>
        private string _name;
        /// <summary>
        /// Original Layer Name
        /// </summary>
        private string _originalname;
        /// <summary>
        /// Layer Index
        /// </summary>
        private int _index;

        /// <summary>
        /// Is layer a CCURE layer
        /// </summary>
        private bool _isCCURELayer;

        /// <summary>
        /// Display this layer
        /// </summary>
        private bool _display;

        /// <summary>
        /// Number of tagged icons for this layer
        /// </summary>
        private int _iconcount;
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the name of the layer
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the index of the layer
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Gets or sets whether or not the layer is a CCURE layer
        /// </summary>
        public bool IsCCURELayer
        {
            get { return _isCCURELayer; }
            set { _isCCURELayer = value; }
        }

        /// <summary>
        /// Gets or sets whether or not to display the layer
        /// </summary>
        public bool Display
        {
            get { return _display; }
            set { _display = value; }
        }

        /// <summary>
        /// Gets number of tagged icons for this layer
        /// </summary>
        public int IconCount
        {
            get { return this._iconcount; }
            set { this._iconcount = value; }
        }

        /// <summary>
        /// Gets or sets the original name of the layer
        /// </summary>
        public string OriginalName
        {
            get { return this._originalname; }
            set { this._originalname = value; }
        }
        #endregion
    }
}
