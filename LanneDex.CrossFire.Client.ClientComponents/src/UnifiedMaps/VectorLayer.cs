/*
 * Mutable record for one map layer: a name, an index, flags for display, active state and
 * IsCCURELayer, an icon count, a GUID and a LayerMode status. Every property is a plain get/set
 * with no validation, so only the four-argument constructor applies any normalisation.
 */
using System;
using LanneDex.CrossFire.Common.VideoObjects;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    public class VectorLayer
    {
        private string _name;
        private string _originalname;
        private int _index;
        private bool _isCCURELayer;
        private bool _display;
        private int _iconcount;
        private bool _active;
        private Guid _LayerGuid;
        private LayerMode _layerStatus;

        /// <summary>
        /// Leaves every field at its type default: null names, zero index and count, false flags,
        /// Guid.Empty and the enum's zero value.
        /// </summary>
        public VectorLayer()
        {
        }

        public VectorLayer(string layername, int index, bool isCCURE, bool display)
        {
            // Only this constructor upper-cases the name, using the current culture; the Name
            // setter stores values as given, and a null layername throws NullReferenceException
            // here.
            _name = layername.ToUpper();
            _index = index;
            _isCCURELayer = isCCURE;
            _display = display;
            _iconcount = 0;
            // Empty string here, whereas the parameterless constructor leaves it null.
            _originalname = String.Empty;
            _active = false;
            _LayerGuid = Guid.Empty;
            _layerStatus = LayerMode.None;
        }

        public string Name
        {
            get { return _name; }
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

        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        public Guid LayerGuid
        {
            get { return _LayerGuid; }
            set { _LayerGuid = value; }
        }
        public LayerMode LayerStatus
        {
            get { return _layerStatus; }
            set { _layerStatus = value; }
        }
    }
}
