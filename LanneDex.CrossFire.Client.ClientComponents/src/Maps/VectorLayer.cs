/*
 * Holds the settings of one map layer: its name, an original name, an index, two flags and an icon
 * count. All fields can be read and written through properties. The parameterized constructor
 * upper-cases the name and starts the icon count at zero.
 */
using System;

namespace LanneDex.CrossFire.Client.ClientComponents.Maps
{
    public class VectorLayer
    {
        private string _name;
        private string _originalname;
        private int _index;
        private bool _isCCURELayer;
        private bool _display;
        private int _iconcount;

        /// <summary>
        /// Leaves both strings null, while the other constructor sets OriginalName to an empty
        /// string.
        /// </summary>
        public VectorLayer()
        {
        }

        public VectorLayer(string layername, int index, bool isCCURE, bool display)
        {
            // ToUpper uses the current culture, and a null layername throws here.
            _name = layername.ToUpper();
            _index = index;
            _isCCURELayer = isCCURE;
            _display = display;
            _iconcount = 0;
            // OriginalName starts empty and is filled only through its setter.
            _originalname = String.Empty;
        }

        public string Name
        {
            get { return _name; }
            // The setter stores the value as given, without upper-casing it.
            set { _name = value; }
        }
        
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public bool IsCCURELayer
        {
            get { return _isCCURELayer; }
            set { _isCCURELayer = value; }
        }

        public bool Display
        {
            get { return _display; }
            set { _display = value; }
        }

        public int IconCount
        {
            get { return _iconcount; }
            set { _iconcount = value; }
        }

        public string OriginalName
        {
            get { return _originalname; }
            set { _originalname = value; }
        }
    }
}
