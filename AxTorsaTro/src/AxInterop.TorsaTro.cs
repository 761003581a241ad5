using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace AxTorsaTro
{
	/// <summary>
	/// This is the event the Windows Forms designer wires up on double-click.
	/// </summary>
	[DefaultEvent("VectorVertices")]
	[AxHost.ClsidAttribute("{00140600-B1BA-11CE-ABC6-F5B2E79D9E3F}")]
	[DesignTimeVisible(true)]
	public class AxMineVia : AxHost
	{
	    /// <summary>
	    /// This is null until AttachInterfaces succeeds. Every public member checks it before
	    /// touching the COM object.
	    /// </summary>
	    private TorsaTro.IMineVia ocx = null;
        /// <summary>
        /// This stays alive as long as the connection exists, because the COM source holds a
        /// reference to it through the cookie.
        /// </summary>
        private AxMineViaEventMulticaster eventMulticaster = null;
        /// <summary>
        /// This is set only by a successful CreateSink. DetachSink reads it.
        /// </summary>
        private ConnectionPointCookie cookie = null;
        /// <summary>
        /// Each backing delegate below is combined and removed through the custom add and remove
        /// accessors. It is invoked only from the matching internal RaiseOn method.
        /// </summary>
        private _MineViaEvents_VectorVerticesEventHandler VectorVerticesEvent;
        private System.EventHandler ResizeEventEvent;
        private System.EventHandler ClickEventEvent;
        private System.EventHandler DblClickEvent;
        private _MineViaEvents_KeyDownEventHandler KeyDownEventEvent;
        private _MineViaEvents_KeyPressEventHandler KeyPressEventEvent;
        private _MineViaEvents_KeyUpEventHandler KeyUpEventEvent;
        private _MineViaEvents_MouseMoveEventHandler MouseMoveEventEvent;
        private _MineViaEvents_MouseDownEventHandler MouseDownEventEvent;
        private _MineViaEvents_MouseUpEventHandler MouseUpEventEvent;
        private _MineViaEvents_VectorObjectsEventHandler VectorObjectsEvent;
        private _MineViaEvents_ReadyStateChangeEventHandler ReadyStateChangeEvent;
        private _MineViaEvents_VectorLayersEventHandler VectorLayersEvent;
        private _MineViaEvents_VectorContainerEventHandler VectorContainerEvent;
        /// <summary>
        /// The name repeats "Event" because the public event is VectorEventEvent, while the COM
        /// event is VectorEvent.
        /// </summary>
        private _MineViaEvents_VectorEventEventHandler VectorEventEventEvent;
        private _MineViaEvents_VectorGroupsEventHandler VectorGroupsEvent;
        private _MineViaEvents_HelpEventHandler HelpEvent;
        private System.EventHandler FontMapperEvent;

		/// <summary>
		/// The GUID string must match the ClsidAttribute on the class. AxHost uses it to create the
		/// ActiveX instance.
		/// </summary>
		public AxMineVia() : base("00140600-B1BA-11CE-ABC6-F5B2E79D9E3F")
		{
		}

        /// <summary>
        /// Retrieves or sets the background color element of the control.
        /// </summary>
        /// <value>Returns or sets the background color property of the control.</value>
        [ComAliasName("System.UInt32"), DispId(-501), Browsable(true)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            // This is the only property that does not throw when ocx is null. It reads from the
            // COM object only when the object exists and its properties are valid; otherwise it
            // returns the base value.
            get
            {
                // PropsValid guards against reading a COM property before AxHost has finished
                // loading the control's state.
                if (ocx != null && PropsValid())
                    return GetColorFromOleColor(ocx.BackColor);
                else
                    return base.BackColor;
            }
            // The base value is updated first, so the color survives even when ocx is null. In
            // that case the COM object is not updated.
            set
            {
                base.BackColor = value;
                // A null ocx is skipped rather than thrown on, unlike every other setter. This
                // lets the designer set BackColor before the control is created.
                if (ocx != null)
                    ocx.BackColor = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Retrieves or sets the control's border.
        /// </summary>
        /// <value>Returns or sets the border style of the control.</value>
        [DispId(-504), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int BorderStyle
        {
            get
            {
                if (ocx == null)
                {
                    // Property getters report PropertyGet in the exception, so callers can tell
                    // which access failed on an uncreated control.
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BorderStyle;
            }
            set
            {
                if (ocx == null)
                {
                    // Setters report PropertySet for the same reason.
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.BorderStyle = value;
            }
        }

        /// <summary>
        /// Retrieves a handle to the control's window.
        /// </summary>
        /// <value>Returns a handle to the control's window.</value>
		/// <remarks>This property is read-only.</remarks>
        [DispId(-515), ComAliasName("System.Int32"), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual int Window
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Window", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.Window;
            }
        }

        /// <summary>
        /// Sets or returns the type of border that an object has when that object is
        /// not being dragged.
        /// </summary>
        /// <value>
        /// Can be 
		/// 1 (ED_3D; use 3D borders with minor indentation and crisp corners), or 
		/// 2 (MARQUEE; use thin border with crisp corners).
		/// Default is 1 (ED_3D).
        /// </value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(-520)]
        public virtual int Appearance
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Appearance;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.Appearance = value;
            }
        }

        /// <summary>
        /// Retrieves the mouse pointer to display when the mouse pointer is over a
        /// part of the image where it may be dragged.
        /// </summary>
        /// <value>
        /// Can be any of the following:
		/// 0	(DEFAULT; shape determined by object)
		/// 1	(ARROW)
		/// 2	(CROSS)
		/// 3	(IBEAM)
		/// 4	(ICON)
		/// 5	(SIZE)
		/// 6	(SIZENESW)
		/// 7	(SIZENS)
		/// 8	(SIZENWSE)
		/// 9	(SIZEWE)
		/// 10	(UPARROW)
		/// 11	(HOURGLASS)
		/// 12	(NODROP)
		/// 13	(ARROWHOURGLASS)
		/// 14	(ARROWQUESTION)
		/// 15	(SIZEALL)
		/// 99	(CUSTOM; determined by MouseIcon property)
        /// </value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(-521)]
        public virtual int MousePointer
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MousePointer;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.MousePointer = value;
            }
        }

        /// <summary>
        /// Sets or returns the custom mouse pointer when the MousePointer property is
        /// set to 99.
        /// </summary>
        /// <value>
        /// A Picture object.
        /// 
        /// The default is (None).
        /// </value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IPictureDisp"), DispId(-522)]
        public virtual Image MouseIcon
        {
			get
			{
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MouseIcon", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				// The COM IPictureDisp is converted to a managed Image. A null picture from the
				// control passes through the conversion.
				return GetPictureFromIPicture(ocx.MouseIcon);
			}
			set
			{
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MouseIcon", AxHost.ActiveXInvokeKind.PropertySet);
                }
				// The managed Image is converted to IPictureDisp before crossing to COM.
				ocx.MouseIcon = (stdole.IPictureDisp)GetIPictureFromPicture(value);
			}
        }

        /// <summary>
        /// Retrieves or sets a value that indicates whether the control shows error
        /// messages due to improper use of methods.
        /// </summary>
        /// <value>
        /// TRUE = Any method call that result in error will display an error message box 
		/// and FALSE = No error message is displayed.
		/// 
		/// The default is FALSE.
        /// </value>
        [DispId(1), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool EnableMethodErrors
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableMethodErrors", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.EnableMethodErrors;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableMethodErrors", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.EnableMethodErrors = value;
            }
        }

        /// <summary>
        /// Sets or returns a value indicating whether the control should erase its
        /// background before redrawing its VectorDataPath.
        /// </summary>
        /// <value>Possible values are TRUE and FALSE. The default is TRUE.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(9)]
        public virtual bool BackErase
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BackErase", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.BackErase;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BackErase", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.BackErase = value;
            }
        }

        /// <summary>
        /// Sets or returns a value indicating how the control draws polygons.
        /// </summary>
        /// <value>protected enum tagPolygonModeConstants
        ///		{
        ///		    PM_STRETCH		=0,
        ///		    PM_KEEP_ASPECT	=1,
        ///		    PM_CONSTRAIN_ASPECT	=2
        ///		};
        ///
		/// |	<openRef linkend="TorsaTro.AxMineVia.PM_STRETCH"><literal>PM_STRETCH</literal></openRef> | (0)
		/// |	<openRef linkend="TorsaTro.AxMineVia.PM_KEEP_ASPECT"><literal>PM_KEEP_ASPECT</literal></openRef> | (1)
		/// |	<openRef linkend="TorsaTro.AxMineVia.PM_CONSTRAIN_ASPECT"><literal>PM_CONSTRAIN_ASPECT</literal></openRef> | (2)
        ///
		/// The default value is 
		/// <openRef linkend="TorsaTro.AxMineVia.PM_STRETCH"><literal>PM_STRETCH</literal></openRef>.
        /// </value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(10)]
        public virtual short PolygonMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PolygonMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PolygonMode;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PolygonMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.PolygonMode = value;
            }
        }

        /// <summary>
        /// Retrieves or sets a value indicating how the control handles 2D and 3D vector
        /// images.
        /// </summary>
        /// <value>protected enum tagVectorEngineConstants
        ///		{
        ///		    VE_OPENGL	=0,
        ///		    VE_GDI	=1,
        ///		    VE_AUTO	=2
        ///		};
        ///
		/// |	<openRef linkend="TorsaTro.AxMineVia.VE_OPENGL"><literal>VE_OPENGL</literal></openRef> | (0)
		/// |	<openRef linkend="TorsaTro.AxMineVia.VE_GDI"><literal>VE_GDI</literal></openRef> | (1)
		/// |	<openRef linkend="TorsaTro.AxMineVia.VE_AUTO"><literal>VE_AUTO</literal></openRef> | (2) Default
        ///
		/// The default value is 
		/// <openRef linkend="TorsaTro.AxMineVia.VE_AUTO"><literal>VE_AUTO</literal></openRef>.
        /// 
        /// </value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(11)]
        public virtual short VectorEngine
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VectorEngine", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VectorEngine;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VectorEngine", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.VectorEngine = value;
            }
        }

        /// <summary>
        /// Returns or sets a value that determines whether the refresh or update occurs automatically (TRUE) or manually (FALSE).
        /// </summary>
        /// <value>
        /// If TRUE, a refresh occurs when properties of the control are changed or whenever the object needs to be redrawn.
        /// default is TRUE.
        /// </value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(12)]
        public virtual bool AutoRepaint
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRepaint", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AutoRepaint;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRepaint", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.AutoRepaint = value;
            }
        }

        /// <summary>
        /// Sets or returns a value that determines how the vector image and its associated objects are
        /// displayed in the control.
        /// </summary>
        /// <value>protected enum tagViewModeConstants
        ///		{
        ///		    VMODE_STRETCH	=0,
        ///		    VMODE_KEEP_ASPECT	=1,
        ///		    VMODE_CONSTRAIN_ASPECT	=2,
        ///		    VMODE_TILE	=3,
        ///		    VMODE_LIBRARY_DEFINED	=4
        ///		};
        ///
		/// |	<openRef linkend="TorsaTro.AxMineVia.VMODE_STRETCH"><literal>VMODE_STRETCH</literal></openRef> | (0)
		/// |	<openRef linkend="TorsaTro.AxMineVia.VMODE_KEEP_ASPECT"><literal>VMODE_KEEP_ASPECT</literal></openRef> | (1)
		/// |	<openRef linkend="TorsaTro.AxMineVia.VMODE_CONSTRAIN_ASPECT"><literal>VMODE_CONSTRAIN_ASPECT</literal></openRef> | (2)
		/// |	<openRef linkend="TorsaTro.AxMineVia.VMODE_TILE"><literal>VMODE_TILE</literal></openRef> | (3)
		/// |	<openRef linkend="TorsaTro.AxMineVia.VMODE_LIBRARY_DEFINED"><literal>VMODE_LIBRARY_DEFINED</literal></openRef> | (4) Default
        /// 
        /// </value>
        [DispId(13), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short ViewMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ViewMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ViewMode;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ViewMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ViewMode = value;
            }
        }

        /// <summary>
        /// This property is used in 3D and indicates whether to render the scene using
        /// lights (TRUE) or not (FALSE).
        /// </summary>
        /// <value>Default is TRUE.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(14)]
        public virtual bool UseLights
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UseLights", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.UseLights;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UseLights", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.UseLights = value;
            }
        }

        /// <summary>
        /// Sets or returns the x-coordinate of a point in a specified Vector Coordinate System (VCS)
        /// that is mapped to the upper-left corner of the screen's viewport area (logical) or the
        /// upper-left corner of a 2D object or object group that is being rotated (physical).
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(15)]
        public virtual double ViewportLeft
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ViewportLeft", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ViewportLeft;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ViewportLeft", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ViewportLeft = value;
            }
        }

        /// <summary>
        /// Sets or returns the y-coordinate of a point in a specified Vector Coordinate
        /// System (VCS) that is mapped to the upper-left corner of the screen's viewport
        /// area (logical) or the upper-left corner of a 2D object or object group that is
        /// being rotated (physical).
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(16)]
        public virtual double ViewportTop
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ViewportTop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ViewportTop;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ViewportTop", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ViewportTop = value;
            }
        }

        /// <summary>
        /// Sets or returns the width of the control or the screen's viewport area
        /// (logical) or the width of a 2D object or object group that is being rotated
        /// (physical).
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(17)]
        public virtual double ViewportWidth
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ViewportWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ViewportWidth;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ViewportWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ViewportWidth = value;
            }
        }

        /// <summary>
        /// Sets or returns the height of the control or the screen's viewport area
        /// (logical) or the height of a 2D object or object group that is being
        /// rotated (physical).
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(18)]
        public virtual double ViewportHeight
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ViewportHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ViewportHeight;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ViewportHeight", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ViewportHeight = value;
            }
        }

        /// <summary>
        /// Sets or returns the angle the camera should be at in reference to the x-axis.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(19)]
        public virtual double CameraTheta
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraTheta", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CameraTheta;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraTheta", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.CameraTheta = value;
            }
        }

        /// <summary>
        /// Sets or returns the angle the camera should be in reference to the z-axis.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(20)]
        public virtual double CameraPhi
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraPhi", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CameraPhi;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraPhi", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.CameraPhi = value;
            }
        }

        /// <summary>
        /// Sets or returns a value indicating whether all running enumerations should
        /// stop.
        /// </summary>
        /// <value>Possible values are TRUE and FALSE.</value>
        /// <remarks>This property is read/write.</remarks>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(22)]
        public virtual bool StopEnum
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("StopEnum", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.StopEnum;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("StopEnum", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.StopEnum = value;
            }
        }

        /// <summary>
        /// Returns the handle to the vector object.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(25)]
        public virtual int Vector
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Vector", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.Vector;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Vector", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.Vector = value;
            }
        }

        /// <summary>
        /// Returns a handle to the current object in the enumeration.
        /// </summary>
		/// <value>This property is read-only.</value>
        [ DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(28), Browsable(false)]
        public virtual TorsaTro.MineViaObject CurrentObject
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentObject", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CurrentObject;
            }
        }

        /// <summary>
        /// Returns the translation value of the object in the right-handed coordinate
        /// system for the X axis.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(37)]
        public virtual double TranslationX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TranslationX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.TranslationX;
            }
        }

        /// <summary>
        /// Returns the translation value of the object in the right-handed coordinate
        /// system for the Y axis.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(38)]
        public virtual double TranslationY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TranslationY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.TranslationY;
            }
        }

        /// <summary>
        /// Returns the translation value of the object in the right-handed coordinate
        /// system for the Z axis. (3D only)
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(39)]
        public virtual double TranslationZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TranslationZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.TranslationZ;
            }
        }

        /// <summary>
        /// Returns the rotation value of the object in the right-handed coordinate
        /// system for the X axis.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(41)]
        public virtual double RotationX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RotationX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.RotationX;
            }
        }

        /// <summary>
        /// Returns the rotation value of the object in the right-handed coordinate
        /// system for the Y axis.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(42)]
        public virtual double RotationY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RotationY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.RotationY;
            }
        }

        /// <summary>
        /// Returns the rotation value of the object in the right-handed coordinate
        /// system for the Z axis. (3D only)
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(43)]
        public virtual double RotationZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RotationZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.RotationZ;
            }
        }

        /// <summary>
        /// Returns the scaling factor of the object in the X direction.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(45)]
        public virtual double ScalingX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScalingX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ScalingX;
            }
        }

        /// <summary>
        /// Returns the scaling factor of the object in the Y direction.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(46)]
        public virtual double ScalingY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScalingY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ScalingY;
            }
        }

        /// <summary>
        /// Returns the scaling factor of the object in the Z direction.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(47)]
        public virtual double ScalingZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScalingZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ScalingZ;
            }
        }

        /// <summary>
        /// Sets or returns the ambient color.
        /// </summary>
        [ComAliasName("System.UInt32"), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(52)]
        public virtual Color AmbientColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AmbientColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				// Colors cross COM as OLE_COLOR (UInt32) and are converted in both directions. For
				// example, Color.Red becomes 0x000000FF, with BGR byte order.
				return GetColorFromOleColor(ocx.AmbientColor);
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AmbientColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
				// The value is converted to OLE_COLOR before crossing.
				ocx.AmbientColor = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Returns the x-coordinate of the upper left corner of the transformed
        /// parallelogram.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(59)]
        public virtual double ObjectParallelogramLeftTopX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ObjectParallelogramLeftTopX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ObjectParallelogramLeftTopX;
            }
        }

        /// <summary>
        /// Returns the y-coordinate of the upper left corner of the transformed
        /// parallelogram.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(60)]
        public virtual double ObjectParallelogramLeftTopY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ObjectParallelogramLeftTopY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ObjectParallelogramLeftTopY;
            }
        }

        /// <summary>
        /// Returns the z-coordinate of the upper left corner of the transformed
        /// parallelogram. (3D only)
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(61)]
        public virtual double ObjectParallelogramLeftTopZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ObjectParallelogramLeftTopZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ObjectParallelogramLeftTopZ;
            }
        }

        /// <summary>
        /// Returns the x-coordinate of the lower right corner of the transformed
        /// parallelogram.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(62)]
        public virtual double ObjectParallelogramRightBottomX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ObjectParallelogramRightBottomX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ObjectParallelogramRightBottomX;
            }
        }

        /// <summary>
        /// Returns the y-coordinate of the lower right corner of the transformed
        /// parallelogram.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(63)]
        public virtual double ObjectParallelogramRightBottomY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ObjectParallelogramRightBottomY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ObjectParallelogramRightBottomY;
            }
        }

        /// <summary>
        /// Returns the z-coordinate of the lower right corner of the transformed
        /// parallelogram. (3D only)
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(64)]
        public virtual double ObjectParallelogramRightBottomZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ObjectParallelogramRightBottomZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ObjectParallelogramRightBottomZ;
            }
        }

        /// <summary>
        /// Returns the left coordinate of the logical rectangle of the object.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(66)]
        public virtual double ObjectRectLeft
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ObjectRectLeft", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ObjectRectLeft;
            }
        }

        /// <summary>
        /// Returns the top coordinate of the logical rectangle of the object.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(67)]
        public virtual double ObjectRectTop
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ObjectRectTop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ObjectRectTop;
            }
        }

        /// <summary>
        /// Returns the width of the logical rectangle of the object.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(68)]
        public virtual double ObjectRectWidth
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ObjectRectWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ObjectRectWidth;
            }
        }

        /// <summary>
        /// Returns the height of the logical rectangle of the object.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(69)]
        public virtual double ObjectRectHeight
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ObjectRectHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ObjectRectHeight;
            }
        }

        /// <summary>
        /// Sets or returns the x-coordinate of the origin in the Rotation dialog box. (3D only)
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(71)]
        public virtual double RotationDlgX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RotationDlgX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.RotationDlgX;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RotationDlgX", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.RotationDlgX = value;
            }
        }

        /// <summary>
        /// Sets or returns the y-coordinate of the origin in the Rotation dialog box. (3D only)
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(72)]
        public virtual double RotationDlgY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RotationDlgY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.RotationDlgY;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RotationDlgY", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.RotationDlgY = value;
            }
        }

        /// <summary>
        /// Sets or returns the z-coordinate of the origin in the Rotation dialog box.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(73)]
        public virtual double RotationDlgZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RotationDlgZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.RotationDlgZ;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RotationDlgZ", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.RotationDlgZ = value;
            }
        }

        /// <summary>
        /// Retrieves or sets a value indicating how to bind vertices when transforming
        /// objects.
        /// </summary>
        /// <value>protected enum tagVertexBindModeConstants
        ///		{
        ///		    VBM_UNBIND	=0,
        ///		    VBM_BIND_SELECTED	=1,
        ///		    VBM_BIND_CONNECTED	=2
        ///		};
        ///
        ///	|	<openRef linkend="TorsaTro.AxMineVia.VBM_UNBIND"><literal>VBM_UNBIND</literal></openRef> (0)
        ///	|	<openRef linkend="TorsaTro.AxMineVia.VBM_BIND_SELECTED"><literal>VBM_BIND_SELECTED</literal></openRef> (1)
        ///	|	<openRef linkend="TorsaTro.AxMineVia.VBM_BIND_CONNECTED"><literal>VBM_BIND_CONNECTED</literal></openRef> (2) Default
        ///
		///
        /// The default value is 
		/// <openRef linkend="TorsaTro.AxMineVia.VBM_BIND_CONNECTED"><literal>VBM_BIND_CONNECTED</literal></openRef>.
        ///
        /// </value>
        [DispId(75), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short VertexBindMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VertexBindMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VertexBindMode;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VertexBindMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.VertexBindMode = value;
            }
        }

        /// <summary>
        /// Sets or returns a value indicating whether the control uses double buffering.
        /// </summary>
        /// <value>Possible values are TRUE (uses double-buffering) and FALSE (does not)</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(76)]
        public virtual bool UseDoubleBuffer
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UseDoubleBuffer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.UseDoubleBuffer;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UseDoubleBuffer", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.UseDoubleBuffer = value;
            }
        }

        /// <summary>
        /// Sets or returns the x-coordinate of the object scaling factor in the Scale dialog box.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(77)]
        public virtual double ScaleDlgX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScaleDlgX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ScaleDlgX;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScaleDlgX", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ScaleDlgX = value;
            }
        }

        /// <summary>
        /// Sets or returns the y-coordinate of the object scaling factor in the Scale dialog box.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(78)]
        public virtual double ScaleDlgY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScaleDlgY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ScaleDlgY;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScaleDlgY", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ScaleDlgY = value;
            }
        }

        /// <summary>
        /// Sets or returns the z-coordinate of the object scaling factor in the Scale dialog box. (3D only)
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(79)]
        public virtual double ScaleDlgZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScaleDlgZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ScaleDlgZ;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScaleDlgZ", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ScaleDlgZ = value;
            }
        }

        /// <summary>
        /// Sets or returns the x-coordinate of the origin in the Translation dialog box.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(81)]
        public virtual double TranslateDlgX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TranslateDlgX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.TranslateDlgX;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TranslateDlgX", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.TranslateDlgX = value;
            }
        }

        /// <summary>
        /// Sets or returns the y-coordinate of the origin in the Translation dialog box.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(82)]
        public virtual double TranslateDlgY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TranslateDlgY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.TranslateDlgY;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TranslateDlgY", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.TranslateDlgY = value;
            }
        }

        /// <summary>
        /// Sets or returns the z-coordinate of the origin in the Translation dialog box. (3D only)
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(83)]
        public virtual double TranslateDlgZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TranslateDlgZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.TranslateDlgZ;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TranslateDlgZ", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.TranslateDlgZ = value;
            }
        }

        /// <summary>
        /// Sets or returns the camera angle in the Camera dialog box relative to the x-axis.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(85)]
        public virtual double CameraDlgTheta
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDlgTheta", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CameraDlgTheta;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDlgTheta", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.CameraDlgTheta = value;
            }
        }

        /// <summary>
        /// Sets or returns the camera angle in the Camera dialog box relative to the z-axis.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(86)]
        public virtual double CameraDlgPhi
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDlgPhi", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CameraDlgPhi;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDlgPhi", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.CameraDlgPhi = value;
            }
        }

        /// <summary>
        /// Sets or returns a value indicating whether the control is scrollable.
        /// </summary>
        /// <value>
        /// Possible values are TRUE (scrollable) and FALSE (not scrollable).
        /// The default value is FALSE.
        /// </value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(98)]
        public virtual bool AutoScroll
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoScroll", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AutoScroll;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoScroll", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.AutoScroll = value;
            }
        }

        /// <summary>
        /// Sets or returns the horizontal scroll position of the control after the
        /// VectorDataPath has been loaded.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(99)]
        public virtual int PanX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PanX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.PanX;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PanX", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.PanX = value;
            }
        }

        /// <summary>
        /// Sets or returns the vertical scroll position of the control after the
        /// VectorDataPath has been loaded.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(100)]
        public virtual int PanY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PanY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.PanY;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PanY", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.PanY = value;
            }
        }

        /// <summary>
        /// Returns the total width of the control image in physical units.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(105)]
        public virtual double PhysicalX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PhysicalX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.PhysicalX;
            }
        }

        /// <summary>
        /// Returns the total height of the control image in physical units.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(106)]
        public virtual double PhysicalY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PhysicalY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.PhysicalY;
            }
        }

        /// <summary>
        /// Sets or returns the font to use in the control's dialog boxes.
        /// </summary>
        /// <value>
        /// An OLE font object.  Default is MS Sans Serif Regular 8.
        /// </value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IFontDisp"), DispId(110)]
        public virtual Font DlgFont
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DlgFont", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				// The OLE font is converted to a managed Font.
				return GetFontFromIFont(ocx.DlgFont);
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DlgFont", AxHost.ActiveXInvokeKind.PropertySet);
                }
				// The managed Font is converted to IFontDisp before the assignment.
				ocx.DlgFont = (stdole.IFontDisp)GetIFontFromFont(value);
            }
        }

        /// <summary>
        /// Sets or returns a preferred format in which load operation should be started.
        /// </summary>
        /// <value>protected enum tagVectorLoadFormatEnum
        ///		{
        ///		    VF_VEC	= 0x0001,
        ///		    VF_WMF	= 0x0002,
        ///		    VF_EMF	= 0x0004
        ///		};
        ///
        /// |	<openRef linkend="TorsaTro.AxMineVia.VF_VEC"><literal>VF_VEC</literal></openRef> (0x0001) (LEADTOOLS Vector format; extension .VEC)
        /// |	<openRef linkend="TorsaTro.AxMineVia.VF_WMF"><literal>VF_WMF</literal></openRef> (0x0002) (Windows Metafile Format; extension .WMF)
        /// |	<openRef linkend="TorsaTro.AxMineVia.VF_EMF"><literal>VF_EMF</literal></openRef> (0x0004) (Enhanced Windows Metafile Format; extension .EMF) Default
        /// </value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(111)]
        public virtual short PreferredLoadFormat
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PreferredLoadFormat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PreferredLoadFormat;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PreferredLoadFormat", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.PreferredLoadFormat = value;
            }
        }

        /// <summary>
        /// Retrieves or sets the name of, and path to, the vector data to load.
        /// </summary>
        /// <value>Specifies the name of, and path to, the vector data (.VEC) file, or EMF (.EMF) 
		/// file or WMF (.WMF) file, that you wish to load.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(112)]
        public virtual string VectorDataPath
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VectorDataPath", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.VectorDataPath;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VectorDataPath", AxHost.ActiveXInvokeKind.PropertySet);
                }
				// Assigning the path makes the control load that file.
				ocx.VectorDataPath = value;
            }
        }

        /// <summary>
        /// Sets or returns the x-coordinate of the point at which the camera is aimed relative to the model.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(113)]
        public virtual double CameraLookAtX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraLookAtX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CameraLookAtX;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraLookAtX", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.CameraLookAtX = value;
            }
        }

        /// <summary>
        /// Sets or returns the y-coordinate of the point at which the camera is aimed relative to the model.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(114)]
        public virtual double CameraLookAtY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraLookAtY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CameraLookAtY;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraLookAtY", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.CameraLookAtY = value;
            }
        }

        /// <summary>
        /// Sets or returns the z-coordinate of the point at which the camera is aimed relative to the model.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(115)]
        public virtual double CameraLookAtZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraLookAtZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CameraLookAtZ;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraLookAtZ", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.CameraLookAtZ = value;
            }
        }

        /// <summary>
        /// Sets or returns the distance away from the model the camera should be.
        /// </summary>
        /// <value>Default is 100.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(116)]
        public virtual double CameraDistance
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDistance", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CameraDistance;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDistance", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.CameraDistance = value;
            }
        }

        /// <summary>
        /// Sets or returns a value indicating whether what the camera sees should look
        /// natural.
        /// </summary>
        /// <value>
        /// Takes a Boolean and defaults to TRUE. If set to TRUE, the camera is in
        /// perspective view. If set to FALSE, the camera is in parallel view.
        /// </value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(117)]
        public virtual bool CameraUsePerspective
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraUsePerspective", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CameraUsePerspective;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraUsePerspective", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.CameraUsePerspective = value;
            }
        }

        /// <summary>
        /// Sets or retrieves the copy flags.
        /// </summary>
        /// <value>Takes a long value and defaults to VECTOR_COPY_STYLES (0x00000001).
		/// There are 3 flags defined:
		///<programlisting>
        ///#define VECTOR_COPY_STYLES           0x00000001
        ///#define VECTOR_COPY_PARTIAL          0x00000002
        ///#define VECTOR_COPY_PENATTRIB        0x00000004
        ///</programlisting>
		/// To make setting the styles easier, use the following macros:
		///	|( VECTOR_COPY_STYLES_SHOW() ) |<programlisting>#define VECTOR_COPY_STYLES_SHOW( lFlags ) ( ( lFlags ) |= VECTOR_COPY_STYLES )</programlisting> |Indicates the result of <openRef linkend="TorsaTro.AxMineVia.Copy"><literal>Copy</literal></openRef> (which copies the objects in the selected structures) and <openRef linkend="TorsaTro.AxMineVia.Paste"><literal>Paste</literal></openRef> (which pastes those objects onto the target object) where structures of the same name are copied.
		///        If the structure does not exist in the target object, and there is one selected, it becomes the new current structure.
		///        This operation is useful for specifying pen and brush styles to use when pasting.|
		///	|( VECTOR_COPY_STYLES_HIDE() ) |<programlisting>#define VECTOR_COPY_STYLES_HIDE( lFlags ) ( ( lFlags ) &amp;= ~VECTOR_COPY_STYLES )</programlisting> |Indicates the result of <openRef linkend="TorsaTro.AxMineVia.Copy"><literal>Copy</literal></openRef> (which copies the objects in the selected structures) and <openRef linkend="TorsaTro.AxMineVia.Paste"><literal>Paste</literal></openRef> (which pastes those objects onto the target object) where structures of the same name are not copied, and existing structures keep their current values.|
		///	|( VECTOR_COPY_PEN_ATTRIB_SHOW() ) |<programlisting>#define VECTOR_COPY_PEN_ATTRIB_SHOW( lFlags )( ( lFlags ) |= VECTOR_COPY_PENATTRIB )</programlisting> |Indicates the result of <openRef linkend="TorsaTro.AxMineVia.Copy"><literal>Copy</literal></openRef> (which copies the objects in the selected structures) and <openRef linkend="TorsaTro.AxMineVia.Paste"><literal>Paste</literal></openRef> (which pastes those objects onto the target object) where structures of the same name are copied.
		///        If the structure does not exist in the target object, and there is one selected, it becomes the new current structure. Additionally,
		///        the texts of the objects, are replaced with the pen attributes of the structure (such as color, width, and brush style).
		///        This operation is useful for quickly changing the style of objects to the same structure.|
		///	|( VECTOR_COPY_PEN_ATTRIB_HIDE() ) |<programlisting>#define VECTOR_COPY_PEN_ATTRIB( lFlags ) ( ( lFlags ) &amp;= ~VECTOR_COPY_PENATTRIB )</programlisting> |Indicates the result of <openRef linkend="TorsaTro.AxMineVia.Copy"><literal>Copy</literal></openRef> (which copies the objects in the selected structures) and <openRef linkend="TorsaTro.AxMineVia.Paste"><literal>Paste</literal></openRef> (which pastes those objects onto the target object) where structures of the same name are not copied, and existing structures keep their current values.|
		///</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(118)]
        public virtual int CopyFlags
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CopyFlags", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CopyFlags;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CopyFlags", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.CopyFlags = value;
            }
        }

        /// <summary>
        /// Sets or returns a value indicating whether a text can be edited.
        /// </summary>
        /// <value>TRUE means that text can be edited.  FALSE means that text cannot be edited</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(121)]
        public virtual bool Locked
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Locked", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.Locked;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Locked", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.Locked = value;
            }
        }

        /// <summary>
        /// Sets or returns the Vector Control origin in the x direction.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(122)]
        public virtual double OriginX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OriginX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.OriginX;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OriginX", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.OriginX = value;
            }
        }

        ///
        ///	    Sets or returns the Vector Control origin in the y direction. 
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(123)]
        public virtual double OriginY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OriginY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.OriginY;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OriginY", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.OriginY = value;
            }
        }

        ///
        ///	    Sets or returns the Vector Control origin in the z direction. 
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(124)]
        public virtual double OriginZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OriginZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.OriginZ;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OriginZ", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.OriginZ = value;
            }
        }

        /// <summary>
        /// When drawing a polygon in the interactive mode, the PenStyle, PenWidth and PenColor are used for the outline during the interactive drawing.
        /// </summary>
        /// <value>Default is SOLID (1).  The following pen styles are supported:
        ///	<programlisting>
        /// NULL			(0)
        ///	SOLID			(1)
        /// DASH			(2)
        ///	DOT			(3)
        ///	DASHDOT			(4)
        ///	DASHDOTDOT		(5)
        ///	</programlisting>
        /// </value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(127)]
        public virtual int MarkerPenStyle
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MarkerPenStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.MarkerPenStyle;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MarkerPenStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.MarkerPenStyle = value;
            }
        }

        /// <summary>
        /// When drawing a polygon in the interactive mode, the PenStyle, PenWidth and PenColor are used for the outline during the interactive drawing.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(128)]
        public virtual int MarkerPenWidth
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MarkerPenWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.MarkerPenWidth;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MarkerPenWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.MarkerPenWidth = value;
            }
        }

        /// <summary>
        /// When drawing a polygon or ellipse in the interactive mode, the PenStyle, PenWidth and PenColor are used for the outline during the interactive drawing.  
        /// </summary>
        /// <value>Takes an OLE_COLOR value and defaults to RGB(128, 128, 255).</value>
        [ComAliasName("System.UInt32"), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(129)]
        public virtual Color MarkerPenColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MarkerPenColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return GetColorFromOleColor(ocx.MarkerPenColor);
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MarkerPenColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.MarkerPenColor = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// When drawing a polygon in the interactive mode, use the brush color to specify the fill of the polygon during interactive drawing.
        /// </summary>
        /// <value>Default value is 1 (for NULL brush). Set MarkerBrushHatch to a negative number to get a solid brush.
        /// 
        /// The following brush styles are supported:
        ///	<programlisting>
        ///	HS_BDIAGONAL		(3) 
        ///	HS_CROSS		(4) 
        ///	HS_DIAGCROSS		(5) 
        ///	HS_FDIAGONAL		(2) 
        ///	HS_HORIZONTAL		(6) 
        ///	HS_VERTICAL	        (7)
        ///	</programlisting>
        /// </value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(130)]
        public virtual int MarkerBrushStyle
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MarkerBrushStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.MarkerBrushStyle;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MarkerBrushStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.MarkerBrushStyle = value;
            }
        }

        /// <summary>
        /// When drawing a polygon in the interactive mode, use the brush color to specify the fill of the polygon during interactive drawing.
        /// </summary>
        /// <value>Takes an OLE_COLOR value and defaults to RGB(128, 128, 255).</value>
        [ComAliasName("System.UInt32"), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(131)]
        public virtual Color MarkerBrushColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MarkerBrushColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return GetColorFromOleColor(ocx.MarkerBrushColor);
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MarkerBrushColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.MarkerBrushColor = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Sets or returns the brush hatch to use in interactive mode drawing.
        ///</summary>
        /// <value>Takes a 32-bit signed integer (long) value and defaults to -1.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(132)]
        public virtual int MarkerBrushHatch
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MarkerBrushHatch", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.MarkerBrushHatch;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MarkerBrushHatch", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.MarkerBrushHatch = value;
            }
        }

        /// <summary>
        /// Returns a value of bits that represent which hit test flags will be ORed
        /// together on <see cref="TorsaTro.AxMineVia.HitTest"/> calls.
        /// </summary>
        /// <value>protected enum tagVectorHitTestConstants
        /// {
        ///    VHT_OBJECT				= 0x00000001,
        ///    VHT_VERTEX				= 0x00000002,
        ///    VHT_EDGE				= 0x00000004,
        ///    VHT_SELECTED_OBJECT		= 0x00000008,
        ///    VHT_SELECTED_VERTEX		= 0x00000010,
        ///    VHT_SELECTED_EDGE		= 0x00000020
        ///};
		///
		///	|	<openRef linkend="TorsaTro.AxMineVia.VHT_OBJECT"><literal>VHT_OBJECT</literal></openRef> (0x00000001) Default
		///	|	<openRef linkend="TorsaTro.AxMineVia.VHT_VERTEX"><literal>VHT_VERTEX</literal></openRef> (0x00000002)
		///	|	<openRef linkend="TorsaTro.AxMineVia.VHT_EDGE"><literal>VHT_EDGE</literal></openRef> (0x00000004)
		///	|	<openRef linkend="TorsaTro.AxMineVia.VHT_SELECTED_OBJECT"><literal>VHT_SELECTED_OBJECT</literal></openRef> (0x00000008)
		///	|	<openRef linkend="TorsaTro.AxMineVia.VHT_SELECTED_VERTEX"><literal>VHT_SELECTED_VERTEX</literal></openRef> (0x00000010)
		///	|	<openRef linkend="TorsaTro.AxMineVia.VHT_SELECTED_EDGE"><literal>VHT_SELECTED_EDGE</literal></openRef> (0x00000020)
        /// 
        /// The default value is VHT_OBJECT.
        /// </value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(133)]
        public virtual int HitTestFlags
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HitTestFlags", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.HitTestFlags;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HitTestFlags", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.HitTestFlags = value;
            }
        }

        /// <summary>
        /// Returns a value, in physical pixels, which represents the range within which a point must be from
        /// an object for <see cref="TorsaTro.AxMineVia.HitTest"/> to succeed positively.
        /// </summary>
        /// <value>The default value is 5.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(134)]
        public virtual int HitTestDistance
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HitTestDistance", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.HitTestDistance;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HitTestDistance", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.HitTestDistance = value;
            }
        }

        /// <summary>
        /// Returns the number of layers in the current object enumeration.
        /// </summary>
		/// <value>This property is read-only.</value>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(139)]
        public virtual int LayerCount
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LayerCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.LayerCount;
            }
        }

        ///
        ///	    Sets or returns the minimum x value of the parallelogram outlining the
        ///	    entire image.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(147)]
        public virtual double ParallelogramMinX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParallelogramMinX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ParallelogramMinX;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParallelogramMinX", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ParallelogramMinX = value;
            }
        }

        ///
        ///	    Sets or returns the minimum y value of the parallelogram outlining the
        ///	    entire image.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(148)]
        public virtual double ParallelogramMinY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParallelogramMinY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ParallelogramMinY;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParallelogramMinY", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ParallelogramMinY = value;
            }
        }

        ///
        ///	    Sets or returns the minimum z value of the parallelogram outlining the
        ///	    entire image. (3D only)
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(149)]
        public virtual double ParallelogramMinZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParallelogramMinZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ParallelogramMinZ;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParallelogramMinZ", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ParallelogramMinZ = value;
            }
        }

        ///
        ///	    Sets or returns the maximum x value of the parallelogram
        ///	    outlining the entire image.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(150)]
        public virtual double ParallelogramMaxX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParallelogramMaxX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ParallelogramMaxX;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParallelogramMaxX", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ParallelogramMaxX = value;
            }
        }

        ///
        ///	    Sets or returns the maximum y value of the parallelogram
        ///	    outlining the entire image.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(151)]
        public virtual double ParallelogramMaxY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParallelogramMaxY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ParallelogramMaxY;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParallelogramMaxY", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ParallelogramMaxY = value;
            }
        }

        ///
        ///	    Sets or returns the maximum z value of the parallelogram
        ///	    outlining the entire image. (3D only)
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(152)]
        public virtual double ParallelogramMaxZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParallelogramMaxZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ParallelogramMaxZ;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParallelogramMaxZ", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ParallelogramMaxZ = value;
            }
        }

        ///
        ///	    Sets or returns the x-coordinate of the fixed point to use in the Rotation
        ///	    dialog box. (3D only)
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(156)]
        public virtual double RotationDlgOriginX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RotationDlgOriginX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.RotationDlgOriginX;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RotationDlgOriginX", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.RotationDlgOriginX = value;
            }
        }

        ///
        ///	    Sets or returns the y-coordinate of the fixed point to use in the Rotation
        ///	    dialog box. (3D only)
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(157)]
        public virtual double RotationDlgOriginY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RotationDlgOriginY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.RotationDlgOriginY;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RotationDlgOriginY", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.RotationDlgOriginY = value;
            }
        }

        ///
        ///	    Sets or returns the z-coordinate of the fixed point to use in the Rotation dialog box.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(158)]
        public virtual double RotationDlgOriginZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RotationDlgOriginZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.RotationDlgOriginZ;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RotationDlgOriginZ", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.RotationDlgOriginZ = value;
            }
        }

        ///
        ///	    Sets or returns the x-coordinate of the fixed point to use in the Scale dialog box. (3D only)
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(159)]
        public virtual double ScaleDlgOriginX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScaleDlgOriginX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ScaleDlgOriginX;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScaleDlgOriginX", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ScaleDlgOriginX = value;
            }
        }

        ///
        ///	    Sets or returns the y-coordinate of the fixed point to use in the Scale dialog box.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(160)]
        public virtual double ScaleDlgOriginY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScaleDlgOriginY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ScaleDlgOriginY;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScaleDlgOriginY", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ScaleDlgOriginY = value;
            }
        }

        ///
        ///	    Sets or returns the z-coordinate of the fixed point to use in the Scale dialog box.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(161)]
        public virtual double ScaleDlgOriginZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScaleDlgOriginZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ScaleDlgOriginZ;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScaleDlgOriginZ", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ScaleDlgOriginZ = value;
            }
        }

        ///
        ///	    Sets or returns a value indicating whether the control works in 3D mode,
        ///	    using lights (TRUE), or 2D, not using lights (FALSE).
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(162)]
        public virtual bool RenderDlgUseLights
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RenderDlgUseLights", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.RenderDlgUseLights;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RenderDlgUseLights", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.RenderDlgUseLights = value;
            }
        }

        ///
        ///	    Sets or returns the ambient color for the Rendering dialog box.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32"), DispId(163)]
        public virtual Color RenderDlgAmbientColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RenderDlgAmbientColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return GetColorFromOleColor(ocx.RenderDlgAmbientColor);
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RenderDlgAmbientColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.RenderDlgAmbientColor = GetOleColorFromColor(value);
            }
        }

        ///
        ///	    Sets or returns the way in which objects are rendered: whether objects are
        ///	    drawn with solid colors, wireframe, or with points at the vertices.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(164)]
        public virtual short RenderDlgPolygonMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RenderDlgPolygonMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.RenderDlgPolygonMode;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RenderDlgPolygonMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.RenderDlgPolygonMode = value;
            }
        }

        ///
        ///	    Sets or returns the method used to scale the object when previewed in the
        ///	    Viewport Mode dialog box.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(166)]
        public virtual short ViewModeDlgViewMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ViewModeDlgViewMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ViewModeDlgViewMode;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ViewModeDlgViewMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ViewModeDlgViewMode = value;
            }
        }

        ///
        ///	    Returns a bitmask that represents which hit test flags will be “OR”ed
        ///	    together in calls to the "DoHitTest" method.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(168)]
        public virtual int HitTestDlgFlags
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HitTestDlgFlags", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.HitTestDlgFlags;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HitTestDlgFlags", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.HitTestDlgFlags = value;
            }
        }

        ///
        ///	    Returns/Sets a value, in physical pixels, which represents the range within
        ///	    which a point must be from an object for the call to the "DoHitTest" method
        ///	    to return TRUE.
        ///	<br/>
        ///	    Default=10
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(169)]
        public virtual int HitTestDlgDistance
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HitTestDlgDistance", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.HitTestDlgDistance;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HitTestDlgDistance", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.HitTestDlgDistance = value;
            }
        }

        ///
        ///	    Sets or returns the name of the new layer to use in the New Layer dialog box.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(172)]
        public virtual string NewLayerDlgName
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NewLayerDlgName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.NewLayerDlgName;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NewLayerDlgName", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.NewLayerDlgName = value;
            }
        }

        ///
        ///	    Sets or returns a value indicating whether the new layer to use in the New
        ///	    Layer dialog box will be visible.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(173)]
        public virtual bool NewLayerDlgVisible
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NewLayerDlgVisible", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.NewLayerDlgVisible;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NewLayerDlgVisible", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.NewLayerDlgVisible = value;
            }
        }

        ///
        ///	    Sets or returns a value indicating whether the new layer to use in the New
        ///	    Layer dialog box will be locked.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(174)]
        public virtual bool NewLayerDlgLocked
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NewLayerDlgLocked", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.NewLayerDlgLocked;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NewLayerDlgLocked", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.NewLayerDlgLocked = value;
            }
        }

        ///
        ///	    Sets or returns the user-defined tag of the new layer to use in the New Layer dialog box.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(175)]
        public virtual int NewLayerDlgUserTag
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NewLayerDlgUserTag", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.NewLayerDlgUserTag;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NewLayerDlgUserTag", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.NewLayerDlgUserTag = value;
            }
        }

        ///
        ///	    Sets or returns a value indicating whether the new layer to use in the New
        ///	    Layer dialog box will be the active layer in the control.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(176)]
        public virtual bool NewLayerDlgActiveLayer
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NewLayerDlgActiveLayer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.NewLayerDlgActiveLayer;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NewLayerDlgActiveLayer", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.NewLayerDlgActiveLayer = value;
            }
        }

        ///
        ///	    Sets or returns a value indicating whether the layer being edited in the Edit
        ///	    Layer dialog box will be the active layer in the control.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(178)]
        public virtual bool EditLayerDlgActiveLayer
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EditLayerDlgActiveLayer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.EditLayerDlgActiveLayer;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EditLayerDlgActiveLayer", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.EditLayerDlgActiveLayer = value;
            }
        }

        ///
        ///	    Sets or returns the x-coordinate of the point at which the camera is aimed
        ///	    relative to the model.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(182)]
        public virtual double CameraDlgLookAtX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDlgLookAtX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CameraDlgLookAtX;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDlgLookAtX", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.CameraDlgLookAtX = value;
            }
        }

        ///
        ///	    Sets or returns the y-coordinate of the point at which the camera is aimed
        ///	    relative to the model.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(183)]
        public virtual double CameraDlgLookAtY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDlgLookAtY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CameraDlgLookAtY;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDlgLookAtY", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.CameraDlgLookAtY = value;
            }
        }

        ///
        ///	    Sets or returns the z-coordinate of the point at which the camera is aimed
        ///	    relative to the model.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(184)]
        public virtual double CameraDlgLookAtZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDlgLookAtZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CameraDlgLookAtZ;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDlgLookAtZ", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.CameraDlgLookAtZ = value;
            }
        }

        ///
        ///	    Sets or returns the distance away from the model the camera should be.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(185)]
        public virtual double CameraDlgDistance
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDlgDistance", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CameraDlgDistance;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDlgDistance", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.CameraDlgDistance = value;
            }
        }

        ///
        ///	    Sets or returns a value indicating whether the view through the camera
        ///	    should appear natural.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(186)]
        public virtual bool CameraDlgUsePerspective
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDlgUsePerspective", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.CameraDlgUsePerspective;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CameraDlgUsePerspective", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.CameraDlgUsePerspective = value;
            }
        }

        ///
        ///	    Returns the total width of the control image in logical units.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(188)]
        public virtual double LogicalX
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LogicalX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.LogicalX;
            }
        }

        ///
        ///	    Returns the total height of the control image in logical units. 
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(189)]
        public virtual double LogicalY
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LogicalY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.LogicalY;
            }
        }

        ///
        ///	    Returns the total depth of the control image in logical units. 
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(190)]
        public virtual double LogicalZ
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LogicalZ", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.LogicalZ;
            }
        }

        ///
        ///	    Sets and returns the amount of undo actions that can be performed for the vector object.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(192)]
        public virtual int UndoLevel
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UndoLevel", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.UndoLevel;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UndoLevel", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.UndoLevel = value;
            }
        }

        ///
        ///	    Sets and returns the control that will display the Vector control properties.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(204)]
        public virtual object ToolbarControl
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ToolbarControl", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ToolbarControl;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ToolbarControl", AxHost.ActiveXInvokeKind.PropertySet);
                }
				// The object is handed to the control as is.
				ocx.ToolbarControl = value;
            }
        }

        ///
        ///	    Returns the AutomationContainer used for this Vector control.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(205), Browsable(false)]
        public virtual TorsaTro.LTVectorContainer AutoContainer
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoContainer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AutoContainer;
            }
        }

        ///
        ///	    Specifies how the control should behave when the user creates a new object
        ///	    in the control.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(206)]
        public virtual TorsaTro.tagVectorUserModeConstants VectorUserMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VectorUserMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VectorUserMode;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VectorUserMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
				// The value is the enum type from the interop library, so no cast is needed.
				ocx.VectorUserMode = value;
            }
        }

        ///
        ///	Returns the automation properties used for this Vector control.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(207), Browsable(false)]
        public virtual TorsaTro.LTVectorAutomation AutomationProps
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutomationProps", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AutomationProps;
            }
        }

        ///
        ///	    Indicates how many points are contained in the constructing
        ///	    polygon/polyline/curve/regon. 
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(212)]
        public virtual int AutoPointCount
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoPointCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AutoPointCount;
            }
        }

        ///
        ///	    Indicates the radius of the ellipse object being constructed. 
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(213)]
        public virtual double AutoRadius
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoRadius", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AutoRadius;
            }
        }

        ///
        ///	    Indicates the start angle of the arc/pie constructed.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(214)]
        public virtual double AutoStartAngle
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoStartAngle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AutoStartAngle;
            }
        }

        ///
        ///	    Indicates the stop angle of the arc/pie constructed. 
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(215)]
        public virtual double AutoSweepAngle
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoSweepAngle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AutoSweepAngle;
            }
        }

        ///
        ///	    Indicates the text string being constructed. 
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(216)]
        public virtual string AutoString
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoString", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AutoString;
            }
        }

        ///
        ///	    Indicates the text left position, in physical coordinates, of the text string being constructed. 
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(217)]
        public virtual int AutoStringLeft
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoStringLeft", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AutoStringLeft;
            }
        }

        ///
        ///	    Indicates the text top position, in physical coordinates, of the text string being constructed. 
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(218)]
        public virtual int AutoStringTop
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoStringTop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AutoStringTop;
            }
        }

        ///
        ///	    Indicates the text width, in physical coordinates, of the text string being constructed. 
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(219)]
        public virtual int AutoStringWidth
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoStringWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AutoStringWidth;
            }
        }

        ///
        ///	    Indicates the text height,in physical coordinates, of the text string being constructed. 
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(220)]
        public virtual int AutoStringHeight
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AutoStringHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AutoStringHeight;
            }
        }

        ///
        ///	    Returns the number of groups in the current object enumeration.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(231)]
        public virtual int GroupCount
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GroupCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.GroupCount;
            }
        }

        ///
        ///	    Sets or returns the name of the new group to use in the New Group dialog box.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(234)]
        public virtual string NewGroupDlgName
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NewGroupDlgName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.NewGroupDlgName;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NewGroupDlgName", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.NewGroupDlgName = value;
            }
        }

        ///
        ///	    Sets or returns the user-defined tag of the new group to use in the New Group dialog box.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(235)]
        public virtual int NewGroupDlgUserTag
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NewGroupDlgUserTag", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.NewGroupDlgUserTag;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NewGroupDlgUserTag", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.NewGroupDlgUserTag = value;
            }
        }

        ///
        ///	    Sets or returns a value indicating whether the control can throw a Help event.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(240)]
        public virtual bool EnableHelp
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableHelp", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.EnableHelp;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableHelp", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.EnableHelp = value;
            }
        }

        ///
        ///	    Delegates the host application's Help button in the common dialogs boxes
        ///	    of the control.
        ///	<br/>
        ///	    Default=FALSE.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(241)]
        public virtual bool EnableDlgHelpButton
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableDlgHelpButton", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.EnableDlgHelpButton;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableDlgHelpButton", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.EnableDlgHelpButton = value;
            }
        }

        ///
        ///	    Specifies how the vector control draws in its clipping region.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(243)]
        public virtual int ClipMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ClipMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.ClipMode;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ClipMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.ClipMode = value;
            }
        }
        
        ///
        ///	    If true, all text transformations will be
        ///	    rendered into actual vector coordinates.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(244)]
        public virtual bool RenderTextAsCurves
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RenderTextAsCurves", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.RenderTextAsCurves;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RenderTextAsCurves", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.RenderTextAsCurves = value;
            }
        }
        
        ///
        ///	    The maximum absulote value after transformation at which
        ///	    points in the control will be anti aliased.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(245)]
        public virtual int AntiAliasingThreshold
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AntiAliasingThreshold", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AntiAliasingThreshold;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AntiAliasingThreshold", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.AntiAliasingThreshold = value;
            }
        }
        
        ///
        ///	    The dimension of the anti aliasing. This property
        ///	    determines the precision of the anti aliasing.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(246)]
        public virtual int AntiAliasingDim
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AntiAliasingDim", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AntiAliasingDim;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AntiAliasingDim", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.AntiAliasingDim = value;
            }
        }

        ///
        ///	    The filter for anti aliasing. These values correspond
        ///	    to the constants listed in the Visual Basic class'
        ///	    documentation.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(247)]
        public virtual int AntiAliasingFilter
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AntiAliasingFilter", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.AntiAliasingFilter;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AntiAliasingFilter", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.AntiAliasingFilter = value;
            }
        }

        ///
        ///	    Allows the control to enable or disable
        ///	    font substitution.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), DispId(248)]
        public virtual bool EnableFontMapper
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableFontMapper", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return ocx.EnableFontMapper;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableFontMapper", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.EnableFontMapper = value;
            }
        }

        ///
        ///	    Sets or returns the substituted font.
        ///	    <br/>An OLE font object.
        ///	
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), ComAliasName("stdole.IFontDisp"), DispId(249)]
        public virtual Font SubstitutedFont
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SubstitutedFont", AxHost.ActiveXInvokeKind.PropertyGet);
                }
				return GetFontFromIFont(ocx.SubstitutedFont);
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SubstitutedFont", AxHost.ActiveXInvokeKind.PropertySet);
                }
				ocx.SubstitutedFont = (stdole.IFontDisp)GetIFontFromFont(value);
            }
        }

        // Public events
        public event _MineViaEvents_VectorVerticesEventHandler VectorVertices
        {
			add
			{
				// Delegate.Combine with a null current value returns the added handler, so the
				// first subscription needs no special case.
				VectorVerticesEvent = (_MineViaEvents_VectorVerticesEventHandler)System.Delegate.Combine(VectorVerticesEvent, value);
			}
			remove
			{
				// Removing a handler that was never added leaves the delegate unchanged.
				VectorVerticesEvent = (_MineViaEvents_VectorVerticesEventHandler)System.Delegate.Remove(VectorVerticesEvent, value);
			}
        }

        public event System.EventHandler ResizeEvent
        {
			add
			{
				ResizeEventEvent = (System.EventHandler)System.Delegate.Combine(ResizeEventEvent, value);
			}
			remove
			{
				ResizeEventEvent = (System.EventHandler)System.Delegate.Remove(ResizeEventEvent, value);
			}
        }

        public event System.EventHandler ClickEvent
        {
			add
			{
				ClickEventEvent = (System.EventHandler)System.Delegate.Combine(ClickEventEvent, value);
			}
			remove
			{
				ClickEventEvent = (System.EventHandler)System.Delegate.Remove(ClickEventEvent, value);
			}
        }

        public event System.EventHandler DblClick
        {
			add
			{
				DblClickEvent = (System.EventHandler)System.Delegate.Combine(DblClickEvent, value);
			}
			remove
			{
				DblClickEvent = (System.EventHandler)System.Delegate.Remove(DblClickEvent, value);
			}
        }

        public event _MineViaEvents_KeyDownEventHandler KeyDownEvent
        {
			add
			{
				KeyDownEventEvent = (_MineViaEvents_KeyDownEventHandler)System.Delegate.Combine(KeyDownEventEvent, value);
			}
			remove
			{
				KeyDownEventEvent = (_MineViaEvents_KeyDownEventHandler)System.Delegate.Remove(KeyDownEventEvent, value);
			}
        }

        public event _MineViaEvents_KeyPressEventHandler KeyPressEvent
        {
			add
			{
				KeyPressEventEvent = (_MineViaEvents_KeyPressEventHandler)System.Delegate.Combine(KeyPressEventEvent, value);
			}
			remove
			{
				KeyPressEventEvent = (_MineViaEvents_KeyPressEventHandler)System.Delegate.Remove(KeyPressEventEvent, value);
			}
        }

        public event _MineViaEvents_KeyUpEventHandler KeyUpEvent
        {
			add
			{
				KeyUpEventEvent = (_MineViaEvents_KeyUpEventHandler)System.Delegate.Combine(KeyUpEventEvent, value);
			}
			remove
			{
				KeyUpEventEvent = (_MineViaEvents_KeyUpEventHandler)System.Delegate.Remove(KeyUpEventEvent, value);
			}
        }

        public event _MineViaEvents_MouseMoveEventHandler MouseMoveEvent
        {
			add
			{
				MouseMoveEventEvent = (_MineViaEvents_MouseMoveEventHandler)System.Delegate.Combine(MouseMoveEventEvent, value);
			}
			remove
			{
				MouseMoveEventEvent = (_MineViaEvents_MouseMoveEventHandler)System.Delegate.Remove(MouseMoveEventEvent, value);
			}
        }

        public event _MineViaEvents_MouseDownEventHandler MouseDownEvent
        {
			add
			{
				MouseDownEventEvent = (_MineViaEvents_MouseDownEventHandler)System.Delegate.Combine(MouseDownEventEvent, value);
			}
			remove
			{
				MouseDownEventEvent = (_MineViaEvents_MouseDownEventHandler)System.Delegate.Remove(MouseDownEventEvent, value);
			}
        }

        public event _MineViaEvents_MouseUpEventHandler MouseUpEvent
        {
			add
			{
				MouseUpEventEvent = (_MineViaEvents_MouseUpEventHandler)System.Delegate.Combine(MouseUpEventEvent, value);
			}
			remove
			{
				MouseUpEventEvent = (_MineViaEvents_MouseUpEventHandler)System.Delegate.Remove(MouseUpEventEvent, value);
			}
        }

        public event _MineViaEvents_VectorObjectsEventHandler VectorObjects
        {
			add
			{
				VectorObjectsEvent = (_MineViaEvents_VectorObjectsEventHandler)System.Delegate.Combine(VectorObjectsEvent, value);
			}
			remove
			{
				VectorObjectsEvent = (_MineViaEvents_VectorObjectsEventHandler)System.Delegate.Remove(VectorObjectsEvent, value);
			}
        }

        public event _MineViaEvents_ReadyStateChangeEventHandler ReadyStateChange
        {
			add
			{
				ReadyStateChangeEvent = (_MineViaEvents_ReadyStateChangeEventHandler)System.Delegate.Combine(ReadyStateChangeEvent, value);
			}
			remove
			{
				ReadyStateChangeEvent = (_MineViaEvents_ReadyStateChangeEventHandler)System.Delegate.Remove(ReadyStateChangeEvent, value);
			}
        }

        public event _MineViaEvents_VectorLayersEventHandler VectorLayers
        {
			add
			{
				VectorLayersEvent = (_MineViaEvents_VectorLayersEventHandler)System.Delegate.Combine(VectorLayersEvent, value);
			}
			remove
			{
				VectorLayersEvent = (_MineViaEvents_VectorLayersEventHandler)System.Delegate.Remove(VectorLayersEvent, value);
			}
        }

        public event _MineViaEvents_VectorContainerEventHandler VectorContainer
        {
			add
			{
				VectorContainerEvent = (_MineViaEvents_VectorContainerEventHandler)System.Delegate.Combine(VectorContainerEvent, value);
			}
			remove
			{
				VectorContainerEvent = (_MineViaEvents_VectorContainerEventHandler)System.Delegate.Remove(VectorContainerEvent, value);
			}
        }

        public event _MineViaEvents_VectorEventEventHandler VectorEventEvent
        {
			add
			{
				VectorEventEventEvent = (_MineViaEvents_VectorEventEventHandler)System.Delegate.Combine(VectorEventEventEvent, value);
			}
			remove
			{
				VectorEventEventEvent = (_MineViaEvents_VectorEventEventHandler)System.Delegate.Remove(VectorEventEventEvent, value);
			}
        }

        public event _MineViaEvents_VectorGroupsEventHandler VectorGroups
        {
			add
			{
				VectorGroupsEvent = (_MineViaEvents_VectorGroupsEventHandler)System.Delegate.Combine(VectorGroupsEvent, value);
			}
			remove
			{
				VectorGroupsEvent = (_MineViaEvents_VectorGroupsEventHandler)System.Delegate.Remove(VectorGroupsEvent, value);
			}
        }

        public event _MineViaEvents_HelpEventHandler Help
        {
			add
			{
				HelpEvent = (_MineViaEvents_HelpEventHandler)System.Delegate.Combine(HelpEvent, value);
			}
			remove
			{
				HelpEvent = (_MineViaEvents_HelpEventHandler)System.Delegate.Remove(HelpEvent, value);
			}
        }

        public event System.EventHandler FontMapper
        {
			add
			{
				FontMapperEvent = (System.EventHandler)System.Delegate.Combine(FontMapperEvent, value);
			}
			remove
			{
				FontMapperEvent = (System.EventHandler)System.Delegate.Remove(FontMapperEvent, value);
			}
        }

		/// <summary>
		/// Displays the <b>New Group</b> dialog box to create or edit a group.
		/// </summary>
		/// <param name="uFlags">
		/// Can be one or more of the following: <br/>
		/// |				<openRef linkend="TorsaTro.AxMineVia.VFLAG_NONE"><literal>VFLAG_NONE</literal></openRef> (0)<br/>
		/// |				<openRef linkend="TorsaTro.AxMineVia.VFLAG_OP_ADD"><literal>VFLAG_OP_ADD</literal></openRef> (0x00010000)<br/>
		/// |				<openRef linkend="TorsaTro.AxMineVia.VFLAG_OP_EDIT"><literal>VFLAG_OP_EDIT</literal></openRef> (0x00020000)<br/>
		/// |				<openRef linkend="TorsaTro.AxMineVia.VFLAG_OP_REBIND"><literal>VFLAG_OP_REBIND</literal></openRef> (0x00040000)
		/// 
		/// <literal>VFLAG_OP_ADD</literal> and 
		/// <literal>VFLAG_OP_EDIT</literal> 
		/// are mutually exclusive. If they are used together in the bitmask, then 
		/// <literal>VFLAG_OP_ADD</literal> has priority. 
		/// Additionally, specifying either flag will cause the 
		/// <literal>VFLAG_OP_REBIND</literal> flag to be ignored.
		/// 
		/// <literal>VFLAG_OP_ADD</literal>
		/// 
		/// Choosing this flag causes the control to display the New Group dialog box affecting new objects created.
		/// 
		/// <literal>VFLAG_OP_EDIT</literal>
		/// 
		/// Choosing this flag causes the control to display the New Group dialog box affecting all objects on the current layer.
		/// 
		/// <programlisting>MineViaX.ShowNewGroupDlg( VFLAG_OP_ADD );</programlisting>
		/// </param>
		/// <remarks>
		/// Displays the <b>New Group</b> dialog box to create or edit a group.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short ShowNewGroupDlg(int uFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowNewGroupDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The control's short status code is returned unchanged. The wrapper never maps it to
			// an exception.
			return ocx.ShowNewGroupDlg(uFlags);

        }

		/// <summary>
		/// Displays the <b>Edit Group</b> dialog box to edit a group.
		/// </summary>
		/// <param name="nGroupIndex">
		/// Group to be edited.
		/// </param>
		/// <remarks>
		/// Displays the <b>Edit Group</b> dialog box to edit the specified group.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short ShowEditGroupDlg(int nGroupIndex)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowEditGroupDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ShowEditGroupDlg(nGroupIndex);

        }

		/// <remarks>
		/// Defines if there are objects which are hidden.
		/// </remarks>
		/// <returns>
		/// Return TRUE if there are objects which are hidden or FALSE if there are none
		/// that are hidden.
		/// </returns>
        public virtual bool IsAnObjectHidden()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsAnObjectHidden", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.IsAnObjectHidden();

        }

		/// <summary>
		/// Causes a logical rectangle given by a supplied rectangle to be rendered across the
		/// entire width of the control's client area. 
		/// </summary>
		/// <param name="lLeft">
		/// The left physical coordinate of the rectangle to zoom.
		/// </param>
		/// <param name="lTop">
		/// The top physical coordinate of the rectangle to zoom.
		/// </param>
		/// <param name="lRight">
		/// The right physical coordinate of the rectangle to zoom.
		/// </param>
		/// <param name="lBottom">
		/// The bottom physical coordinate of the rectangle to zoom.
		/// </param>
		/// <remarks>
		/// This method can be used to implement scrolling and zooming functions, 
		/// if the client area of the control is much smaller than images loaded into it;
		/// </remarks>
		/// <returns>
		/// Returns TRUE on success, FALSE on error.
		/// </returns>
        public virtual short ZoomRect(int lLeft, int lTop, int lRight, int lBottom)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ZoomRect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ZoomRect(lLeft, lTop, lRight, lBottom);

        }

		/// <remarks>
		/// This method inverts the CurrentObject's color.
		/// </remarks>
        public virtual void InvertColors()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InvertColors", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
 			ocx.InvertColors();

        }

		/// <summary>
		/// Displays the <b>Edit Layer</b> dialog box to edit the specified layer.
		/// </summary>
		/// <param name="nLayerIndex">
		/// Index of the layer to edit.
		/// </param>
		/// <remarks>
		/// This method displays the <b>Edit Layer</b> dialog box to edit the specified layer.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short ShowEditLayerDlg(int nLayerIndex)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowEditLayerDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ShowEditLayerDlg(nLayerIndex);

        }

		/// <summary>
		/// Displays the <b>New Object</b> dialog box to create a new object. AddNewObject calls this function internally.
		/// </summary>
		/// <param name="objectType">
		/// Specifies the type of object. Can be either
		/// <literal>VT_PENCIL</literal>, 
		/// <literal>VT_LINE</literal>, 
		/// <literal>VT_CURVE</literal>, 
		/// <literal>VT_ELLIPSE</literal>, 
		/// <literal>VT_RECTANGLE</literal>, 
		/// <literal>VT_PIE</literal>, 
		/// <literal>VT_ARC</literal>, 
		/// <literal>VT_REGION</literal>, 
		/// <literal>VT_FLOODFILL</literal>, 
		/// <literal>VT_TEXT</literal>, 
		/// <literal>VT_VISATTRIBUTE</literal>,
		/// <literal>VT_SIGNATURE</literal>
		/// <literal>VT_HIGHLIGHT</literal>
		/// <literal>VT_POINT</literal>
        ///</param>
        /// <param name="nLayerIndex">
		/// Index of layer for creation of new object.
		/// </param>
		/// <remarks>
		/// This method displays the <b>New Object</b> dialog box to create a new object.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short ShowNewObjectDlg(TorsaTro.tagVectorObjectType objectType, int nLayerIndex)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowNewObjectDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ShowNewObjectDlg(objectType, nLayerIndex);

        }

		/// <summary>
		/// Used to display the <b>Edit Object</b> dialog box and modify an object’s attributes.
		/// </summary>
		/// <param name="hObject">
		/// Handle to the object.
		/// </param>
		/// <remarks>
		/// Used to display the <b>Edit Object</b> dialog box and modify an object’s attributes.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short ShowEditObjectDlg(int hObject)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowEditObjectDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ShowEditObjectDlg(hObject);

        }

		/// <summary>
		/// This function converts from physical coordinates to logical coordinates.
		/// </summary>
		/// <param name="fPhyX">
		/// The X coordinate of the physical point to convert.
		/// </param>
        /// <param name="fPhyY">
		/// The Y coordinate of the physical point to convert.
		/// </param>
		/// <remarks>
		/// This function determines the physical to logical ratio to compute the
		/// logical point being requested.
		/// </remarks>
		/// <returns>
		/// Returns TRUE on success or FALSE on error.
		/// </returns>
        public virtual short PhysicalToLogical(double fPhyX, double fPhyY)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PhysicalToLogical", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The result goes to the control's own coordinate properties. Only a status comes back
			// here.
			return ocx.PhysicalToLogical(fPhyX, fPhyY);

        }

		/// <summary>
		/// Determines if the control can perform an undo action.
		/// </summary>
		/// <remarks>
		/// Determines if the control can perform an undo action.
		/// </remarks>
		/// <returns>
		/// Returns TRUE if it's possible to undo a change; otherwise returns FALSE.
		/// </returns>
        public virtual bool CanUndo()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CanUndo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.CanUndo();

        }

		/// <summary>
		/// Determines if the control can redo previously undone actions.
		/// </summary>
		/// <remarks>
		/// Determines if the control can redo previously undone actions.
		/// </remarks>
		/// <returns>
		/// Returns TRUE if it's possible to redo a change; otherwise returns FALSE.
		/// </returns>
        public virtual bool CanRedo()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CanRedo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.CanRedo();

        }

		/// <summary>
		/// Performs an undo action.
		/// </summary>
		/// <param name="nFlags">
		/// Currently unused. Must be 0.
		/// </param>
		/// <remarks>
		/// This method performs an undo action.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short Undo(int nFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Undo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.Undo(nFlags);

        }

		/// <summary>
		/// Performs a redo action.
		/// </summary>
		/// <param name="nFlags">
		/// Currently unused. Must be 0.
		/// </param>
		/// <remarks>
		/// This method performs a redo action.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short Redo(int nFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Redo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.Redo(nFlags);

        }

		/// <summary>
		/// Cuts the selected object(s) from the vector image.
		/// </summary>
		/// <param name="nFlags">
		/// One of either VFLAG_AS_IMAGE or VFLAG_AS_VECTOR. If VFLAG_AS_IMAGE is specified the cut
		/// object(s) are placed on the clipboard as an image. If VFLAG_AS_VECTOR is specified, the
		/// object(s) are kept in object format and placed on the clipboard as an encapsulated vector
		/// object.
		/// </param>
		/// <remarks>
		/// Cuts the selected object(s) from the vector image.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short AutoCut(int nFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AutoCut", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.AutoCut(nFlags);

        }

		/// <summary>
		/// Copies the selected object(s) from the vector image.
		/// </summary>
		/// <param name="nFlags">
		/// One of either VFLAG_AS_IMAGE or VFLAG_AS_VECTOR. If VFLAG_AS_IMAGE is specified the copied
		/// object(s) are placed on the clipboard as an image. If VFLAG_AS_VECTOR is specified, the
		/// object(s) are kept in object format and placed on the clipboard as an encapsulated vector
		/// object.
		/// </param>
		/// <remarks>
		/// Copies the selected object(s) from the vector image.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short AutoCopy(int nFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AutoCopy", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.AutoCopy(nFlags);

        }

		/// <summary>
		/// Pastes the object(s) from the clipboard into the current file.
		/// </summary>
		/// <param name="nFlags">
		/// Must be VFLAG_AS_VECTOR.
		/// </param>
		/// <remarks>
		/// Pastes the object(s) from the clipboard into the current file.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short AutoPaste(int nFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AutoPaste", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.AutoPaste(nFlags);

        }

		/// <summary>
		/// Deletes the selected object(s) from the current object.
		/// </summary>
		/// <param name="nFlags">
		/// Currently unused. Must be 0.
		/// </param>
		/// <remarks>
		/// Deletes the selected object(s) from the current object.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short AutoDelete(int nFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AutoDelete", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.AutoDelete(nFlags);

        }

		/// <summary>
		/// Render the current object into the vector image.
		/// </summary>
		/// <param name="nFlags">
		/// Currently unused. Must be 0.
		/// </param>
		/// <remarks>
		/// This method is used in conjunction with standard Automation be used to turn a selected object into the current
		/// object for editing (e.g. performing transformations and changing brush properties).
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short AutoRender(int nFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AutoRender", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.AutoRender(nFlags);

        }

		/// <summary>
		/// Handles the constructing of an object.
		/// </summary>
		/// <param name="selection">
		/// Define's the action taken at a mouse button event. Can be any of the following values:
		/// <literal>VAUTO_NONE</literal>
		/// <literal>VAUTO_PENCIL</literal>
		/// <literal>VAUTO_RECTANGLE</literal>
		/// <literal>VAUTO_ELLIPSE</literal>
		/// <literal>VAUTO_POLYLINE</literal>
		/// <literal>VAUTO_POLYGON</literal>
		/// <literal>VAUTO_REGION</literal>
		/// <literal>VAUTO_CURVE</literal>
		/// <literal>VAUTO_PIE</literal>
		/// <literal>VAUTO_ARC</literal>
		/// <literal>VAUTO_TEXT</literal>
		/// <literal>VAUTO_FLOODFILL</literal>
		/// <literal>VAUTO_HIGHLIGHT</literal>
		/// <literal>VAUTO_VISATTRIBUTE</literal>
		/// <literal>VAUTO_SIGNATURE</literal>
		/// <literal>VAUTO_POINT</literal>
		/// <literal>VAUTO_EMF</literal>
		/// <literal>VAUTO_WMF</literal>
		/// <literal>VAUTO_COPY</literal>
		/// <literal>VAUTO_LOCK</literal>
		/// <literal>VAUTO_TEXTEDIT</literal>
		/// </param>
        /// <param name="nFlags">
		/// Currently unused. Must be 0.
		/// </param>
		/// <remarks>
		/// Call this method to handle the indicated action.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short AutoSelect(TorsaTro.tagVectorAutomationSelType selection, int nFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AutoSelect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.AutoSelect(selection, nFlags);

        }

		/// <summary>
		/// Allows automatic editing of an object, usually brought on by doubleclicking the object.
		/// </summary>
		/// <param name="hObject">
		/// Handle to the object.
		/// </param>
		/// <remarks>
		/// Allows automatic editing of an object, usually brought on by doubleclicking the object.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short AutoEditObject(int hObject)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AutoEditObject", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.AutoEditObject(hObject);

        }

		///
		///	    Returns the x value of the point in AutoPoints at the location you
		///	    specified. 
		///	
		///<out name="x">
		///	    The X coordinate of the point.  
		///	</out>
        /// <in name="nIndex">
		///	    The index of the point in the array to retrieve. 
		///	</in>
        public virtual double get_AutoPointX(int nIndex)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_AutoPointX", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The cast adds no conversion. The index is passed unchecked, so range rules are the
			// control's.
			return (double)ocx.get_AutoPointX(nIndex);

        }

		///
		///	    Returns the y value of the point in AutoPoints at the location you
		///	    specified. 
		///	
		///<out name="y">
		///		The Y coordinate of the point.  
		///	</out>
        /// <in name="nIndex">
		///	    The index of the point in the array to retrieve. 
		///	</in>
        public virtual double get_AutoPointY(int nIndex)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_AutoPointY", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return (double)ocx.get_AutoPointY(nIndex);

        }

		///
		///	    Returns the z value of the point in AutoPoints at the location you
		///	    specified. (3D Only) 
		///	
		///<out name="z">
		///	    The Z coordinate of the point. 
		///	</out>
        /// <in name="nIndex">
		///	    The index of the point in the array to retrieve. 
		///	</in>
        public virtual double get_AutoPointZ(int nIndex)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_AutoPointZ", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return (double)ocx.get_AutoPointZ(nIndex);

        }

		/// <summary>
		///	    Performs printing-specific operations that must be completed at the start
		///	    of a print job. 
		///	</summary>
		/// <remarks>
		///	    This routine returns the device context for proper setup of the printer DC.
		///	    You must use the returned device context in other routines, and must
		///	    supply it when PrintEnd is called. If this function fails, it returns 0.
		///	    The developer must perform any printer specific operations at this point,
		///	    including paging and printing headers and footers.
		/// </remarks>
		/// <returns>
		/// Returns Returns the device context whose resolution is to be used in rendering
		/// the bitmap. This HDC may be that of a printer or may be a memory HDC.
		/// Returns 0 on error.
		/// </returns>
        public virtual int PrintStart()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintStart", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The returned device context handle is 0 on failure. The same value must later be
			// passed to PrintEnd.
			return ocx.PrintStart();

        }

		/// <summary>
		///	    This routine performs print operations that must be completed at the
		///	    end of a print job. 
		/// </summary>
		/// <param name="hDC">
		///	    This parameter must have the same value that was supplied to PrintStart()  
		///	</param>
		/// <remarks>
		///	    If
		///	    there is no paging or end-of-job related clean-up to be performed, you
		///	    need not call this function.
		/// </remarks>
        public virtual void PrintEnd(int hDC)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintEnd", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
 			// The handle is passed straight through, with no check that it came from PrintStart.
 			ocx.PrintEnd(hDC);

        }

		/// <summary>
		///	    This function renders the vector image taking into account the control's current
		///	    view settings (such as position, scrolling, and zooming) The function only
		///	    works if the control contains a vector object. It does not remove DC objects
		///	    that it has created and therefore can be called multiple times to render the
		///	    vector image at different positions. 
		/// </summary>
		/// <param name="hDC">
		///	    HDC where the vector image is rendered.  
		///	</param>
		/// <param name="nLeft">
		///	    The x coordinate in the hDC where the vector image is rendered.
		///	</param>
		/// <param name="nTop">
		///	    The y coordinate in the hDC where the vector image is rendered.
		///	</param>
		/// <param name="nWidth">
		///	    The width where the vector image is rendered. If 0, the width is determined
		///	    by the the control's viewable width.
		///	</param>
		/// <param name="nHeight">
		///	    The height where the vector image is rendered. If 0, the height is determined
		///	    by the the control's viewable height.
		///	</param>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short Render(int hDC, int nLeft, int nTop, int nWidth, int nHeight)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Render", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// A width or height of 0 lets the control pick its viewable size. For example,
			// Render(hdc, 0, 0, 0, 0) draws at the origin using the client size.
			return ocx.Render(hDC, nLeft, nTop, nWidth, nHeight);

        }

		/// <summary>
		///	    This function causes the control to record changes to a buffer
		///	    which can be undone until the user quits the application, saves
		///	    the image, or the buffer is full.
		/// </summary>
		/// <param name="bEnable">
		///	    Enable or Disable Undo ability  
		///	</param>
		/// <remarks>
		///	    If Undo is enabled, it is used only when an object is constructed
		///	    interactively, or if any of the AutoXXX functions are called to
		///	    perform operations.  To record changes to objects completely, use
		///	    AddUndoNode.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion otherwise if the control
		/// does not enable you to use the Edit Undo menu item UNDO_ERROR is returned.
		/// </returns>
		/// <seealso cref="TorsaTro.AxMineVia.Undo"/>
        public virtual short EnableUndo(bool bEnable)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnableUndo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// Undo nodes are recorded only after this is enabled. AddUndoNode does nothing
			// otherwise.
			return ocx.EnableUndo(bEnable);

        }

		/// <summary>
		///	    This function adds a single undo buffer node to the vector
		///	    object, based on the mask specified.
		/// </summary>
		/// <param name="nFlags">
		///	    One or more of the following flags:
		///	    <programlisting>
        ///#define VECTOR_UNDO_ADD_NEW_OBJECT    0x00000001
        ///#define VECTOR_UNDO_DELETE_OBJECT     0x00000002
        ///#define VECTOR_UNDO_CHANGE_OBJECT     0x00000004
        ///#define VECTOR_UNDO_CUT_OBJECT        0x00010000
        ///#define VECTOR_UNDO_COPY_OBJECT       0x00020000
        ///#define VECTOR_UNDO_PASTE_OBJECT      0x00040000
        ///#define VECTOR_UNDO_TRANSFORM_OBJECT  0x00080000
        ///#define VECTOR_UNDO_PROPERTIES        0x00100000
        ///#define VECTOR_UNDO_INSERT_LAYER      0x00200000
        ///#define VECTOR_UNDO_DELETE_LAYER      0x00400000
        ///#define VECTOR_UNDO_CHANGE_LAYER      0x00800000
        ///#define VECTOR_UNDO_INSERT_GROUP      0x01000000
        ///#define VECTOR_UNDO_DELETE_GROUP      0x02000000
        ///#define VECTOR_UNDO_CHANGE_GROUP      0x04000000
        ///#define VECTOR_UNDO_CHANGE_VIEW	  0x08000000
        /// </programlisting>
        ///	</param>
		/// <remarks>
		/// This method is paired with EnableUndo; otherwise the undo action
		/// is invalidated.
		/// The supplied mask does not indicate semantic mask. This means that the
		///	control does not determine what the current operation is. Because
		///	of this, the developer should explicitly specify what this node
		///	should represent. If undo is not enabled, no action is performed.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
		/// <seealso cref="TorsaTro.AxMineVia.EnableUndo"/>
        public virtual short AddUndoNode(int nFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddUndoNode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The mask is recorded as given, and the control does not infer what operation it
			// represents.
			return ocx.AddUndoNode(nFlags);

        }

		/// <summary>
		///	    Causes an event, identified by the lEvent argument to fire if the
		///	    lStatus argument is not FALSE. For example, in begin/end drag operations,
		///	    this method can be used to simplify the firing of begin/end events at the
		///	    beginning/end of the drag operation. 
		///	</summary>
		/// <param name="nEvent">
		///	    The event to fire. Can only be EV_BEGIN_DRAG or EV_END_DRAG.
		///	</param>
		/// <param name="nStatus">
		///	    The status: TRUE (fire event) or FALSE (do not) fire.
		///	</param>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short VectorEvent(short nEvent, short nStatus)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("VectorEvent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The event fires only when nStatus is nonzero. nEvent is limited to the begin-drag
			// and end-drag codes.
			return ocx.VectorEvent(nEvent, nStatus);

        }

		///
		///	    Adds a group to the control's current layer by adding a collection object
		///	    with a user-supplied name.
		///	<br/><br/>
		///	    You can specify VFLAG_ADD_AUTOTRANSFORM to add autotransf
		///	    to entire image before creating new group.
		///	
		public virtual short AddGroup(string pszName, int nUserTag, int nFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddGroup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.AddGroup(pszName, nUserTag, nFlags);

        }

		///
		///	    Copies the indicated group and all of its objects from the source
		///	    vector object to the desired layer and group index.
		///	
		public virtual short CopyGroup(int nGroupDstIndex, int hVectorSrc, int nGroupSrcIndex, short nFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CopyGroup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.CopyGroup(nGroupDstIndex, hVectorSrc, nGroupSrcIndex, nFlags);

        }

		///
		///	    Gets a LTVectorGroup object, using the specified name supplied.
		///	
		public virtual TorsaTro.MineViaGroup GetGroupByName(string pszName)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetGroupByName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.GetGroupByName(pszName);

        }

		///
		///	    Gets a LTVectorGroup object, using the specified zero-based index.
		///	
		public virtual TorsaTro.MineViaGroup GetGroupByIndex(int nIndex)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetGroupByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.GetGroupByIndex(nIndex);

        }

		///
		///	    Call this function to enumerate the groups in the active layer. Remember
		///	    that the image can consist of multiple layers, each layer a collection of
		///	    objects, groups, and other layers. Use Layers for getting the number of
		///	    layers, and Groups for getting the number of groups. 
		///	
		public virtual short EnumGroups()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnumGroups", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// Groups are reported through the VectorGroups event.
			return ocx.EnumGroups();

        }

		///
		///	    Displays the <b> Edit Group </b> dialog box to edit a group and 
		///	    all its objects.
		///	
		public virtual short ShowEditAllGroupsDlg(int uFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowEditAllGroupsDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ShowEditAllGroupsDlg(uFlags);

        }

		///
		///	    Gets a LTVectorLayer object, using the specified layer name.
		///	
		public virtual TorsaTro.MineViaLayer GetLayerByName(string pszName)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetLayerByName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.GetLayerByName(pszName);

        }

		///
		///	    Gets a LTVectorLayer object, using the specified zero-based index.
		///	
		public virtual TorsaTro.MineViaLayer GetLayerByIndex(int nIndex)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetLayerByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.GetLayerByIndex(nIndex);

        }

		///
		///	    Returns the active layer.
		///	
		public virtual TorsaTro.MineViaLayer GetActiveLayer()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetActiveLayer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.GetActiveLayer();

        }

		///
		///	    Copies the indicated layer and all of its objects, groups, and
		///	    other layers from the source vector object to the desired layer
		///	    index.
		///	
		public virtual short CopyLayer(int nLayerDstIndex, int hVectorSrc, int nLayerSrcIndex, short nFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CopyLayer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.CopyLayer(nLayerDstIndex, hVectorSrc, nLayerSrcIndex, nFlags);

        }

		///
		///	    Call this function to enumerate the layers. Every vector image has
		///	    at least one default layer. The Layers property returns the number
		///	    of layers so an application may enumerate all the layers in the
		///	    order required. 
		///	
		public virtual short EnumLayers()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnumLayers", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// Layers are reported through the VectorLayers event.
			return ocx.EnumLayers();

        }

		///
		///	    Adds a single object of the selected type to the current layer,
		///	    and returns its object object.
		///	
		public virtual TorsaTro.MineViaObject AddNewObject(TorsaTro.tagVectorObjectType objectType)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddNewObject", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.AddNewObject(objectType);

        }

		///
		///	    Copies the indicated object from the source vector object to the
		///	    desired layer index.
		///	
		public virtual short CopyObject(int hObjectSrc, int hVectorSrc, int nLayerDstIndex)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CopyObject", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.CopyObject(hObjectSrc, hVectorSrc, nLayerDstIndex);

        }

		///
		///	    Explodes the current object into smaller objects which depend
		///	    upon the object type and nFlag argument. Can be EO_POLYLINE,
		///	    EO_REGION, EO_POLYGON, EO_CURVE, or EO_RECTANGLE.
		///	<br/>
		///	    Explodes a CurveObject
		///	<br/>
		///	    EO_POLYLINE - The VT_CURVE is exploded into a
		///	    VT_POLYLINE object.
		///	<br/>
		///	    EO_REGION - The VT_CURVE is exploded into a VT_REGION  object.
		///	<br/>
		///	    EO_POLYGON - The VT_CURVE is exploded into a VT_POLYGON object.
		///	<br/>
		///	    Explodes a RectangleObject
		///	<br/>
		///	    EO_CURVE - The VT_RECTANGLE is exploded into a VT_CURVE object.
		///	<br/>
		///	    EO_REGION - The VT_RECTANGLE is exploded into a VT_REGION object.
		///	<br/>
		///	    EO_POLYGON - The VT_RECTANGLE object is exploded into a VT_POLYGON
		///	    object.
		///	
		public virtual short ExplodeObjects(int nFlag)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ExplodeObjects", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ExplodeObjects(nFlag);

        }

		///
		///	    Defines if any part of an object is inside a supplied rectangle, or
		///	    if an object is enclosed entirely by the rectangle.
		///	
		///<out name="rc">
		///	    TRUE or FALSE. 
		///	</out>
        /// <in name="fLeft">
		///	    The destination left of the rectangle (logical). 
		///	</in>
		/// <in name="fTop">
		///	    The destination top of the rectangle (logical). 
		///	</in>
		/// <in name="fWidth">
		///	    The destination width of the rectangle (logical). 
		///	</in>
		/// <in name="fHeight">
		///	    The destination Height of the rectangle (logical). 
		///	</in>
		/// <in name="nFlag">
		///	    The destination flag of whether an object is inside (OBJECT_INSIDE)
		///	    or entirely enclosed (OBJECT_ENCLOSED) by the rectangle. 
		///	</in>
        public virtual bool IsObjectsInsideRect(double fLeft, double fTop, double fWidth, double fHeight, short nFlag)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsObjectsInsideRect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// nFlag chooses between any overlap and full enclosure.
			return ocx.IsObjectsInsideRect(fLeft, fTop, fWidth, fHeight, nFlag);

        }

		///
		///	    Defines if any part of an object is inside the boundaries formed by
		///	    supplied three-dimensional parallelogram, or if an object is enclosed
		///	    entirely by the parallelogram.
		///	
		///<out name="bRes">
		///	    TRUE or FALSE. 
		///	</out>
        /// <in name="x1">
		///	    The destination left top x of the parallelogram (logical). 
		///	</in>
		/// <in name="y1">
		///	    The destination left top y of the parallelogram (logical). 
		///	</in>
		/// <in name="z1">
		///	    The destination left top z of the parallelogram (3D only, logical). 
		///	</in>
		/// <in name="x2">
		///	    The destination right bottom x of the parallelogram (logical). 
		///	</in>
		/// <in name="y2">
		///	    The destination right bottom y of the parallelogram (logical). 
		///	</in>
		/// <in name="z2">
		///	    The destination right bottom z of the parallelogram (3D only, logical). 
		///	</in>
		/// <in name="nFlag">
		///	    The destination flag of whether an object is inside (OBJECT_INSIDE)
		///	    or entirely enclosed (OBJECT_ENCLOSED) by the parallelogram. 
		///	</in>
        public virtual bool IsObjectsInsideParallelogram(double x1, double y1, double z1, double x2, double y2, double z2, short nFlag)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsObjectsInsideParallelogram", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// z1 and z2 matter only for 3D images.
			return ocx.IsObjectsInsideParallelogram(x1, y1, z1, x2, y2, z2, nFlag);

        }

		/// <summary>
		/// Displays the <b>Render</b> dialog.
		/// </summary>
		/// <param name="uFlags">
		/// Flags to possibly take some action.
		/// </param>
		/// <remarks>
		/// This method displays the Render dialog.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short ShowRenderDlg(int uFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowRenderDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ShowRenderDlg(uFlags);

        }

		/// <summary>
		/// Displays the <b>Vector Object Viewport Mode</b> dialog.
		/// </summary>
		/// <param name="uFlags">
		/// Possible values are:
		/// VFLAG_NONE							(0x00000000)
		/// <replaceable>
		///		public const int VFLAG_UI_LOAD_VEC      = 0x00100000;
		///		public const int VFLAG_UI_LOAD_WMF      = 0x00200000;
		///		public const int VFLAG_UI_LOAD_EMF      = 0x00400000;
		///		public const int VFLAG_UI_LOAD_ALL      = 0x00800000;
		///		
		///		public const int VFLAG_UI_SAVE_VEC      = 0x01000000;
		///		public const int VFLAG_UI_SAVE_WMF      = 0x02000000;
		///		public const int VFLAG_UI_SAVE_EMF      = 0x04000000;
		///		public const int VFLAG_UI_SAVE_ALL      = 0x08000000;
		///		 
		///		public const int VFLAG_UI_CLIPBOARD     = 0x10000000;
		///		public const int VFLAG_UI_MAINVECTOR    = 0x20000000;
		///		public const int VFLAG_UI_ALL           = 0xF0F00000;
		///		
		///		public const int VFLAG_LL_LOAD_VEC      = 0x00000001;
		///		public const int VFLAG_LL_LOAD_WMF      = 0x00000002;
		///		public const int VFLAG_LL_LOAD_EMF      = 0x00000004;
		///		public const int VFLAG_LL_LOAD_ALL      = 0x00000008;
		///		
		///		public const int VFLAG_LL_SAVE_VEC      = 0x00000010;
		///		public const int VFLAG_LL_SAVE_WMF      = 0x00000020;
		///		public const int VFLAG_LL_SAVE_EMF      = 0x00000040;
		///		public const int VFLAG_LL_SAVE_ALL      = 0x00000080;
		///		
		///		public const int VFLAG_LL_CLIPBOARD     = 0x00000100;
		///		public const int VFLAG_LL_MAINVECTOR    = 0x00000200;
		///		public const int VFLAG_LL_ALL           = 0x0000FFFF;
		/// </replaceable>
		/// </param>
		/// <remarks>
		/// This method displays the <b>Vector Object Viewport Mode</b> dialog.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short ShowViewModeDlg(int uFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowViewModeDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ShowViewModeDlg(uFlags);

        }

		/// <summary>
		/// Displays the <b>HitTest</b> dialog to edit hit test settings.
		/// </summary>
		/// <param name="uFlags">
		/// Flags to possibly take some action.
		/// </param>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short ShowHitTestDlg(int uFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowHitTestDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ShowHitTestDlg(uFlags);

        }

		/// <summary>
		/// Displays the <b>Grouped Layers</b> dialog to edit a layer's properties and modify its objects' attributes. 
		/// </summary>
		/// <param name="uFlags">
		/// Flags to possibly take some action.
		/// </param>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short ShowEditAllLayersDlg(int uFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowEditAllLayersDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ShowEditAllLayersDlg(uFlags);

        }

		/// <summary>
		/// Displays the <b>New Layer</b> dialog to create a new layer and set its attributes.
		/// </summary>
		/// <param name="uFlags">
		/// Flags to possibly take some action.
		/// </param>
		/// <remarks>
		/// Displays the <b>New Layer</b> dialog to create a new layer and set its attributes.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short ShowNewLayerDlg(int uFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowNewLayerDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ShowNewLayerDlg(uFlags);

        }

		/// <summary>
		/// Initializes data to be loaded through repeated calls to FeedLoad.
		/// </summary>
		/// <remarks>
		///	    Call this function to load image data in chunks. The
		///	    image must be already enabled for feeding.  FeedLoad is then called repeatedly to perform image conversion.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short StartFeedLoad()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("StartFeedLoad", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.StartFeedLoad();

        }

		/// <summary>
		///	    This function terminates the loading of image data in chunks. 
		/// </summary>
		/// <remarks>
		/// This method is used in conjunction with repeated calls to FeedLoad.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short StopFeedLoad()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("StopFeedLoad", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.StopFeedLoad();

        }

		/// <summary>
		///	    This function loads image data in chunks and converts it to a vector
		///	    image/objects. 
		/// </summary>
		/// <param name="pvMem">
		///	    A pointer to an array of bytes that contain the image data being loaded.
		///	    After FeedLoad has processed the data in the supplied buffer, it returns S_OK.
		///	    If there is more data to be processed, the control also calls Ready
		///	    to get another buffer of image data.
		///	</param>
		/// <param name="lSize">
		///	    Size of the image data in bytes.
		///	</param>
		/// <remarks>
		/// This method is used in conjunction with a call to StartFeedLoad and StopFeedLoad.
		/// StartFeedLoad sets up the control for the image load. This is then followed <emphasis>
		/// multiple</emphasis> calls to FeedLoad for all the data in the stream (within the 
		/// <openRef linkend="TorsaTro.AxMineVia.VectorFeedSize"><literal>VectorFeedSize</literal></openRef> value specified). 
		/// After the last chunk of data is sent to the control, calling StopFeedLoad completes the conversion.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short FeedLoad(ref object pvMem, int lSize)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("FeedLoad", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// This passes by ref, so the control may replace pvMem. Callers must call
			// StartFeedLoad before the first chunk and StopFeedLoad after the last.
			short temp =  ocx.FeedLoad(ref pvMem, lSize);
			return temp;

        }

		/// <summary>
		///	    This function translates a logical coordinate (a point on your vector
		///	    image) into a physical value which the control can use to display the
		///	    point in client coordinates.
		/// </summary>
		/// <param name="fLogX">
		///	    The origin's X point or the point from where to convert.  
		///	</param>
        /// <param name="fLogY">
		///	    The origin's Y point or the point from where to convert.  
		///	</param>
        /// <param name="fLogZ">
		///	    The origin's Z point or the point from where to convert.  
		///	</param>
		/// <remarks>
		///	    After this call, the point you supplied is in logical coordinates.
		///	    These logical coordinates are used in various methods (such as render)
		///	    needed to display this Vector Object in the control.
		/// </remarks>
		/// <returns>
		/// Returns SUCCESS upon completion.
		/// </returns>
        public virtual short LogicalToPhysical(double fLogX, double fLogY, double fLogZ)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LogicalToPhysical", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// This works like PhysicalToLogical, in the other direction. Only a status code is
			// returned.
			return ocx.LogicalToPhysical(fLogX, fLogY, fLogZ);

        }

		///
		///	    This function applies all the transformation values (translation, rotation
		///	    and scaling) to all selected objects. 
		///	
		public virtual short ApplyTransformation()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ApplyTransformation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ApplyTransformation();

        }

		///
		///	    This function allows the developer to retrieve a particular string of the control's
		///	    structures.
		///	<br/>
		///	<table cellspacing="0" cellpadding="0" border="1">
		///	    String Index
		///	    Description
		///	    VSTR_LAYERS_NEW_NAME_DLG
		///	        The name of layer to be created.
		///	    VSTR_LAYERS_NEW_USERTAG_DLG
		///	        The user data of the layer to be created.
		///	    VSTR_LAYERS_NEW_VISIBLE_DLG
		///	        Indicates if the new layer Is visible.
		///	    VSTR_LAYERS_NEW_LOCKED_DLG
		///	        Indicates if the new layer Is locked
		///	    VSTR_LAYERS_NEW_ACTIVE_DLG
		///	        Indicates if the new layer is active.
		///	    VSTR_LAYERS_EDIT_ACTIVE_DLG
		///	        Indicates if the layer being edited Is active in the new dialog.
		///	    VSTR_GROUPS_NEW_NAME_DLG
		///	        The name of the group to be created.
		///	    VSTR_GROUPS_NEW_USERTAG_DLG
		///	        The user data of the new group.
		///	    VSTR_SETVIEWMODE_DLG_MODE
		///	        <programlisting>
        ///enum tagViewModeConstants
        ///	{
        ///		VMODE_STRETCH=0,
        ///		VMODE_KEEP_ASPECT=1,
        ///		VMODE_CONSTRAIN_ASPECT=2,
        ///		VMODE_TILE=3,
        ///		VMODE_LIBRARY_DEFINED = 4
        ///	};
        ///	    </programlisting>
        ///	    VSTR_SETVIEWMODE_DLG_LIGHTING
        ///	        Indicates whether lighting Is Is on or off.
        ///	    VSTR_SETVIEWMODE_DLG_POLYMODE
        ///	        <programlisting>  
        ///enum tagPolygonModeConstants
        ///	{
        ///	    PM_STRETCH=0,
        ///	    PM_KEEP_ASPECT=1,
        ///	    PM_CONSTRAIN_ASPECT=2
        ///	};
        ///	    </programlisting>
        ///	    VSTR_ROTATE_DLG_ORGX
        ///	        The X origin to use in the Rotate dialog. 
        ///	    VSTR_ROTATE_DLG_ORGY
        ///	        The Y origin to use in the Rotate dialog.
        ///	    VSTR_ROTATE_DLG_ORGZ
        ///	        The Z origin to use in the Rotate dialog.
        ///	    VSTR_SCALE_DLG_ORGX
        ///	        The X origin to use in the Scale dialog. 
        ///	    For example, if the developer wants to get the new group name,
        ///	    the developer would do the following:
        ///	    <programlisting>
        ///	LEADString str;
        ///	str = GetDlgString(VSTR_GROUPS_NEW_NAME_DLG);
        ///	    </programlisting>
        /// </table>
        ///
        /// <param name="nString">
		///	    Any one index value from the previous table.  
		///	</param>
		/// <returns>
		///	    A LEADString (simple wrapper around a BSTR) object that contains the
		///	    value of the string that is being queried.
		///	</returns>
        public virtual string GetDlgString(int nString)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetDlgString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.GetDlgString(nString);

        }

		///
		///	    This function allows the user to set a particular string for the supplied
		///	    string index (enumerated above, see GetDlgString).
		///	
		public virtual short SetDlgString(int nString, string pszString)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetDlgString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// nString uses the same index set as GetDlgString.
			return ocx.SetDlgString(nString, pszString);

        }

		///
		///	    This function removes all objects and groups in the layer
		///	    that is currently set as the "current" layer. Combine this function
		///	    with LoadMemory or LoadArray to immediately make the control
		///	    appear as a new document.
		///	
		public virtual short Empty()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Empty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.Empty();

        }

		///
		///	    Determines if the control is "empty". A control is considered to be
		///	    "empty" if there are no objects on any layer.
		///	
		///<out name="TRUE">If the image has no objects in it.</out>
        /// <out name="FALSE">If there are objects in the image.</out>
        public virtual bool IsEmpty()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsEmpty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.IsEmpty();

        }

		///
		///	    Determines if the control has any objects ready to be pasted into the
		///	    current image.
		///	
		///<out name="TRUE">If the clip board contains one or more objects.</out>
        /// <out name="FALSE">If the clipboard is empty.</out>
        public virtual bool ClipboardReady()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClipboardReady", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ClipboardReady();

        }

		///
		///	    This function copies the selected object(s) to the clipboard. You can specify to store in
		///	    either image format (for pasting into non-LEADTOOLS application) or in object format.
		///	
		///<in name="nFlags">One of following values is needed: VFLAG_AS_VECTOR or VFLAG_AS_IMAGE.</in>
        /// <in name="VFLAG_AS_VECTOR">Copies the objects in vector format, so that calling Paste</in>
        /// pastes the objects as Vector objects.
        /// <in name="VFLAG_AS_IMAGE">Copies the objects in raster format, so that calling Paste</in>
        /// pastes the objects as Windows metafiles.
        public virtual short Copy(int nFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Copy", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.Copy(nFlags);

        }

		///
		///	    This function pastes the image from the clipboard into the current
		///	    image.
		///	
		///<out name="SUCCESS">If the operation succeeds.</out>
        /// <out name="PASTE_ERROR_CLIPBOARD_EMPTY">The clipboard is empty.</out>
		/// <out name="PASTE_ERROR_CLIPBOARD_DATANOTSUPPORTED">The clipboard has no usable data.</out>
		/// <out name="PASTE_ERROR_CLIPBOARD_NOTOPEN">The clip board is not open.</out>
		/// <out name="PASTE_ERROR_NOT_USER_INTERACTIVE">User mode is not interactive.</out>
		/// <out name="PASTE_ERROR_VECFORMAT">Paste the object as vector.</out>
		/// <out name="PASTE_ERROR_OTHER_VECFORMAT">Paste the object as other vector format.</out>
		/// <out name="LEADPASTE_ERROR_NONVECTRO">Paste the object as non-vector format.</out>
        public virtual short Paste(int nFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Paste", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.Paste(nFlags);

        }

		///
		///	    Adds a layer to the image by using the supplied information.
		///	
		public virtual short AddLayer(string pszName, bool bVisible, bool bLocked, int nUserTag, int nFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddLayer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.AddLayer(pszName, bVisible, bLocked, nUserTag, nFlags);

        }

		///
		///	    This function emulates the effect of the "Rotate Dialog" without the
		///	    user's interaction. In addition, developers have the ability to control
		///	    the rotation origin value on whether they will use the origin values
		///	    specified in the Rotation dialog box or something they programmatically
		///	    set through bUseOrigin and origin parameters. Note: do not call this on
		///	    an interactively refreshed image (VF_INTERACTIVE_OFF) or AutoRepaint may
		///	    not update properly. In addition, if you call any other methods that in
		///	    the background operate like AutoXXX (or even EnumObjects) without
		///	    rendering first, the object behavior may be erratic.
		///	
        ///<in name="rotationx">Rotation angle about the X axis. Container must not be modified.</in>
        /// <in name="rotationy">Rotation angle about the Y axis.</in>
        /// <in name="rotationz">Rotation angle about the Z axis.</in>
        /// <in name="originx">X coordinate of the rotation origin.R</in>
        /// <in name="originy">Y coordinate of the rotation origin.</in>
        /// <in name="originz">Z coordinate of the rotation origin.</in>
        /// <in name="bUseOrigin">Specifies whether the origin data members ( xxxOrigin) should be used.</in>
        /// <in name="nFlag">Flag that can indicate whether to operate on any selected</in>
        /// objects (using the default VFLAG_OBJ_SELECTED) or the current layer to which all objects on the
        /// layer (VFLAG_OBJ_CURRENT_LAYER) belong.
		public virtual short SetRotation(double fRotationX, double fRotationY, double fRotationZ, double fOriginX, double fOriginY, double fOriginZ, bool bUseOrigin, short nFlag)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetRotation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The origin arguments are used only when bUseOrigin is true. Otherwise the Rotation
			// dialog origin properties apply.
			return ocx.SetRotation(fRotationX, fRotationY, fRotationZ, fOriginX, fOriginY, fOriginZ, bUseOrigin, nFlag);

        }

		///
		///	    This function emulates the effect of the "Scale Dialog" without the
		///	    user's interaction. In addition, developers have the ability to control
		///	    the scaling origin value on whether they will use the origin values
		///	    specified in the Scale dialog box or something they programmatically set
		///	    through bUseOrigin and origin parameters. Note: do not call this on an
		///	    interactively refreshed image (VF_INTERACTIVE_OFF) or AutoRepaint may not
		///	    update properly. In addition, if you call any other methods that in the
		///	    background operate like AutoXXX (or even EnumObjects) without rendering
		///	    first, the object behavior may be erratic.
		///	
        ///<in name="nFlag">VFLAG_OBJ_SELECTED.</in>
        /// <in name="nFlag">VFLAG_OBJ_CURRENT_LAYER.</in>
		public virtual short SetScaling(double fScalingX, double fScalingY, double fScalingZ, double fOriginX, double fOriginY, double fOriginZ, bool bUseOrigin, short nFlag)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetScaling", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// This uses the same origin rule as SetRotation, with the Scale dialog origins as the
			// fallback.
			return ocx.SetScaling(fScalingX, fScalingY, fScalingZ, fOriginX, fOriginY, fOriginZ, bUseOrigin, nFlag);

        }

		///
		///	    Forces the control to repaint itself. No valid refresh flag
		///	    must be set.
		///	
		public virtual void ForceRepaint()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ForceRepaint", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
 			ocx.ForceRepaint();

        }

		///
		///	    This function renders the vector image to the supplied
		///	    DDB instead of rendering it to the client area of the
		///	    control. Useful if users wish to print an image.
		///	
		///<in name="lBitmap">
		///	    bitmap used for rendering to physical device. 
		///	</in>
		/// <in name="bEraseBkgnd">
		///	    Erases the background or not before rendering the vector image. 
		///	</in>
        public virtual short Realize(int bitmap, bool bEraseBkgnd)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Realize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The bitmap handle is passed raw. bEraseBkgnd controls whether the background is
			// cleared first.
			return ocx.Realize(bitmap, bEraseBkgnd);

        }

		///
		///	    Determines if an object has crossed the test criteria defined in the
		///	    accompanying HitTest page.
		///	
		///<in name="x">
		///	    The X coordinate in physical units of the hit test.
		///	</in>
		/// <in name="y">
		///	    The Y coordinate in physical units of the hit test.
		///	</in>
		public virtual bool HitTest(double x, double y)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HitTest", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// x and y are physical coordinates. HitTestFlags and HitTestDistance decide what
			// counts as a hit.
			return ocx.HitTest(x, y);

        }

		///
		///	    Resets the vector structure.
		///	
		///<in name="nFlag">
		///	    VRESET_ALL = (VRESET_LAYERS | VRESET_OBJECTS | VRESET_GROUPS |
		///	                   VRESET_VECTOR | VRESET_TRANSFORM |VRESET_UNLOCKPLUGINS |
		///	                   VRESET_CACHEDPALLETTES | VRESET_UNDO | VRESET_BINDING |
		///	                   VRESET_VECTORAUTOMATION | VRESET_INTERFACEPALLET ).
		///	</in>
		/// <in name="VRESET_LAYERS">Reset layers.</in>
		/// <in name="VRESET_OBJECTS">Reset objects.</in>
		/// <in name="VRESET_GROUPS">Reset groups.</in>
		/// <in name="VRESET_VECTOR">Reset entire structure.</in>
		/// <in name="VRESET_TRANSFORM">Destroy possibly created CVectorTransform object in Container.</in>
		/// <in name="VRESET_UNLOCKPLUGINS">Disable all plugins added by calling UnlockSupport.</in>
		/// <in name="VRESET_CACHEDPALLETTES">Delete non standard palettes cached during rendering.</in>
		/// <in name="VRESET_UNDO">Empty undo operations stack.</in>
		/// <in name="VRESET_BINDING">Clears the set of vertex bindings.</in>
		/// <in name="VRESET_VECTORAUTOMATION">Delete the Automation Container.</in>
		/// <in name="VRESET_INTERFACEPALLET">Delete the support Object - and as a result the Interface Pallet.</in>
        public virtual void Reset(int nFlag)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Reset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
 			// nFlag is a bitmask of VRESET_ values, and any combination is passed unchanged.
 			ocx.Reset(nFlag);

        }

		///
		///	    Resets the vector image.
		///	
		///<remarks>This routine is defined as:
		///		void Free()
		///		{
        ///	        Reset( VRESET_LAYERS | VRESET_OBJECTS | VRESET_GROUPS |
        ///	                    VRESET_VECTORTRANSFORM | VRESET_VECTORAUTOMATION |
		///	                    VRESET_CACHEDPALLETTES | VRESET_VECTOR );
		///		}</remarks>
		public virtual void Free()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Free", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
 			// This resets a fixed set of structures inside the control, with no flag argument.
 			ocx.Free();

        }

		///
		///	    Selects all the objects in the current image to indicate the objects are
		///	    currently chosen for pending operations. 
		///	
		///<in name="bSelected">
		///	    TRUE for selecting and FALSE for deselecting. 
		///	</in>
		public virtual void SelectAllObjects(bool bSelected)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SelectAllObjects", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
 			ocx.SelectAllObjects(bSelected);

        }

		///
		///	    Defines if there are objects which are currently selected in the control.
		///	
		///<out name="bRes">
		///	    TRUE or FALSE. 
		///	</out>
        public virtual bool IsAnObjectSelected()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsAnObjectSelected", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.IsAnObjectSelected();

        }

		///
		///	    This function enumerates all or selected objects in the selected layer
		///	    of the current vector image. Note that in some cases, any AutoXXX method
		///	    call will throw off the EnumObjects sequence. This means that once
		///	    the control begins with the EnumObjects method , developers should not
		///	    call AutoRepaint immediately after functions that take advantage of
		///	    AutoXXXX methods. (e.g. AutoDelete, AutoCopy, AutoCut, AutoPaste,
		///	    AutoRender set, or any other method that invokes a AutoXXXX method internally).
		///	     
		///<in name="nFlag">
		///	    VFLAG_OBJ_CURRENT - Enumerate all objects in the current layer. 
		///	</in>
		/// <in name="VFLAG_OBJ_SELECTED">Enumerate only objects that are selected.</in>
        public virtual short EnumObjects(short nFlag)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnumObjects", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// Enumeration results arrive through the VectorObjects event, so handlers should be
			// attached before this call.
			return ocx.EnumObjects(nFlag);

        }

		///
		///	    This function deletes selected objects or current objects in the working layer.
		///	
		///<in name="nFlag">
		///	    VFLAG_OBJ_SELECTED (defined) - To delete selected objects in EnumObjects. 
		///	</in>
        public virtual short DeleteObjects(short nFlag)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteObjects", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.DeleteObjects(nFlag);

        }

		///
		///	    Use this function to get the 3-dimensional parallelogram that surrounds the
		///	    objects. 3-dimensional flag must be enabled.
		///	
		///<in name="nFlag">
		///	    One of the following: 
		///	</in>
		/// <in name="VFLAG_OBJ_CURRENT_LAYER">Gets the parallelogram that surrounds the current layer.</in>
		/// <in name="VFLAG_OBJ_CURRENT">
		///	    Gets the parallelogram that surrounds the current selected object.
		///	    Call EnumObjects to obtain a selected object, if one exists. 
		///	</in>
		/// <in name="VFLAG_OBJ_IMAGE">Gets the parallelogram that surrounds the entire image.</in>
		/// <in name="VFLAG_OBJ_SELECTED">
		///	    Gets the parallelogram tham surrounds the selected objects.
		///	    Call EnumObjects with VFLAG_OBJ_SELECTED to get the selected objects. 
		///	</in>
        public virtual short GetObjectsParallelogram(short nFlag)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetObjectsParallelogram", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The bounds are read afterward from the ObjectParallelogram properties.
			return ocx.GetObjectsParallelogram(nFlag);

        }

		///
		///	    This function returns the data members of an object's bounding rectangle.
		///<para> The flags allow you to indicate whether you want to check the current object, the layer or the whole image. Once called it returns the data members of the object's bounding rectangle; (i.e. LEFT, TOP, WIDTH, &amp; HEIGHT)
		///</para>
		///<para>
		///	    For completeness, use GetObjectsParallelogram if VF_3D is enabled, to obtain
		///	    both the 2D and 3D data.
		///	</para>
		///<in name="nFlag">
		///	    VFLAG_OBJ_CURRENT_LAYER - To obtain the rectangle that bounds the current layer. 
		///	</in>
		///<in name="VFLAG_OBJ_CURRENT">
		///	    To obtain the rectangle that bounds the current object.  Call EnumObjects first to
		///	    get the object if any exist.
		///	</in>
		/// <in name="VFLAG_OBJ_IMAGE">To obtain the rectangle that bounds the current vector image.</in>
		/// <in name="VFLAG_OBJ_SELECTED">
		///	    To obtain the rectangle that bounds the currently selected objects.  Call
		///	    EnumObjects with VFLAG_OBJ_SELECTED first to get the objects that have been
		///	    selected.
		///	</in>
        public virtual short GetObjectsRect(short nFlag)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetObjectsRect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The bounds are read afterward from the ObjectRect properties.
			return ocx.GetObjectsRect(nFlag);

        }

		///
		///	    Displays the <b> Rotate Objects </b> dialog box to rotate an
		///	    object or group of objects.
		///	<para> 
		///	    In 3D mode, use NewRotationDlgXXXX methods for changing the reference
		///	    origin of the Rotations dialogbox.
		///	</para>
		///<in name="uFlags">
		///	    A mask which indicates whether any predefined values (such as layer, fit
		///	    to client area, or whether all objects are selected) should apply to the
		///	    object/layer to be rotated.
		///	    <br/>
		///	    Top group:
		///	    <programlisting>
		///#define VFLAG_UI_NONE                    0x00000000
		///#define VFLAG_UI_TRANSF_TYPE_MASK        0x00030000
		///#define VFLAG_UI_TRANSF_IMAGE            0x00000000
		///#define VFLAG_UI_TRANSF_SELECTED         0x00010000
		///#define VFLAG_UI_TRANSF_CURRENT_LAYER    0x00020000   
		///	    </programlisting>
		///	    <br/>
		///	    Middle group:
		///	    <programlisting>
		///        #define VFLAG_UI_RENDER_VECTOR           0x00000000
		///        #define VFLAG_UI_RENDER_CHECKED          0x00100000
		///        #define VFLAG_UI_RENDER_FIT_TO_CLIENT    0x00200000
		///	    </programlisting>
		///	    <br/>
		///	    Bottom group:
		///	    <programlisting>
		///#define SETVIEWMODE_DIALOG_DEFINED       0x00000001
		///#define SETVIEWMODE_USE_MODE_STRETCH     0x00000002
		///#define SETVIEWMODE_USE_MODE_KEEPASPECT  0x00000004
		///#define SETVIEWMODE_USE_MODE_CONSTRAIN   0x00000008
		///#define SETVIEWMODE_USE_MODE_TILE        0x00000010
		///#define SETVIEWMODE_USE_MODE_DEFINED     0x00000020   
		///	    </programlisting>
		///	</in>
		public virtual short ShowRotateDlg(int uFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowRotateDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ShowRotateDlg(uFlags);

        }

		///
		///	    Displays the <b> Scale Objects</b> dialog box to 
		///	    scale one or more selected object(s).
		///	<para>
		///	     In 3D mode use NewScaleDlgXXXX methods to change the reference
		///	    origin of the Scale dialogbox.
		///	</para>
		///<in name="uFlags">
		///	    A mask which indicates whether any predefined values (such as layer, fit
		///	    to client area, or whether all objects are selected) should apply to the
		///	    object/layer to be scaled.
		///	    <br/>
		///	    Top group:
		///	    <programlisting>
		///#define VFLAG_UI_NONE                    0x00000000
		///#define VFLAG_UI_TRANSF_TYPE_MASK        0x00030000
		///#define VFLAG_UI_TRANSF_IMAGE            0x00000000
		///#define VFLAG_UI_TRANSF_SELECTED         0x00010000
		///#define VFLAG_UI_TRANSF_CURRENT_LAYER    0x00020000   
		///	    </programlisting>
		///	    <br/>
		///	    Middle group:
		///	    <programlisting>
		///#define VFLAG_UI_RENDER_VECTOR           0x00000000
		///#define VFLAG_UI_RENDER_CHECKED          0x00100000
		///#define VFLAG_UI_RENDER_FIT_TO_CLIENT    0x00200000   
		///	    </programlisting>
		///	    <br/>
		///	    Bottom group:
		///	    <programlisting>
		///#define SETVIEWMODE_DIALOG_DEFINED       0x00000001
		///#define SETVIEWMODE_USE_MODE_STRETCH     0x00000002
		///#define SETVIEWMODE_USE_MODE_KEEPASPECT  0x00000004
		///#define SETVIEWMODE_USE_MODE_CONSTRAIN   0x00000008
		///#define SETVIEWMODE_USE_MODE_TILE        0x00000010
		///#define SETVIEWMODE_USE_MODE_DEFINED     0x00000020   
		///	    </programlisting>
		///	</in>
		public virtual short ShowScaleDlg(int uFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowScaleDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ShowScaleDlg(uFlags);

        }

		///
		///	    Displays the <b> Translate Objects </b> dialog box to enable 
		///	    moving an object or group of objects.
		///	<para>
		///	     In 3D mode use NewTranslationDlgXXXX methods for changing the reference
		///	    origin of the Translation dialogbox.
		///	</para>
		///<in name="uFlags">
		///	    A mask which indicates whether any predefined values (such as layer, fit
		///	    to client area, or whether all objects are selected) should apply to the
		///	    object/layer to be translated.
		///	    <br/>
		///	    Top group:
		///	    <programlisting>
		///#define VFLAG_UI_NONE                    0x00000000
		///#define VFLAG_UI_TRANSF_TYPE_MASK        0x00030000
		///#define VFLAG_UI_TRANSF_IMAGE            0x00000000
		///#define VFLAG_UI_TRANSF_SELECTED         0x00010000
		///#define VFLAG_UI_TRANSF_CURRENT_LAYER    0x00020000   
		///	    </programlisting>
		///	    <br/>
		///	    Middle group:
		///	    <programlisting>
		///#define VFLAG_UI_RENDER_VECTOR           0x00000000
		///#define VFLAG_UI_RENDER_CHECKED          0x00100000
		///#define VFLAG_UI_RENDER_FIT_TO_CLIENT    0x00200000   
		///	    </programlisting>
		///	    <br/>
		///	    Bottom group:
		///	    <programlisting>
		///#define SETVIEWMODE_DIALOG_DEFINED       0x00000001
		///#define SETVIEWMODE_USE_MODE_STRETCH     0x00000002
		///#define SETVIEWMODE_USE_MODE_KEEPASPECT  0x00000004
		///#define SETVIEWMODE_USE_MODE_CONSTRAIN   0x00000008
		///#define SETVIEWMODE_USE_MODE_TILE        0x00000010
		///#define SETVIEWMODE_USE_MODE_DEFINED     0x00000020   
		///	    </programlisting>
		///	</in>
		public virtual short ShowTranslateDlg(int uFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowTranslateDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ShowTranslateDlg(uFlags);

        }

		///
		///	    This function shows the <b> Camera Dialog </b> to set viewing angles and
		///	    viewing distances.
		///	<para>
		///	    Currently, the flags do NOT work. To manipulate the camera settings,
		///	    use the various NewCameraDlgOOO accessors.
		///	</para>
		///<in name="uFlags">
		///	    A mask which indicates whether any predefined values (such as layer, fit
		///	    to client area, or whether all objects are selected) should apply to the
		///	    object/layer to be translated.
		///	    <br/>
		///	    Top group:
		///	    <programlisting>
		///#define VFLAG_UI_NONE                    0x00000000
		///#define VFLAG_UI_TRANSF_TYPE_MASK        0x00030000
		///#define VFLAG_UI_TRANSF_IMAGE            0x00000000
		///#define VFLAG_UI_TRANSF_SELECTED         0x00010000
		///#define VFLAG_UI_TRANSF_CURRENT_LAYER    0x00020000   
		///	    </programlisting>
		///	    <br/>
		///	    Middle group:
		///	    <programlisting>
		///#define VFLAG_UI_RENDER_VECTOR           0x00000000
		///#define VFLAG_UI_RENDER_CHECKED          0x00100000
		///#define VFLAG_UI_RENDER_FIT_TO_CLIENT    0x00200000   
		///	    </programlisting>
		///	    <br/>
		///	    Bottom group:
		///	    <programlisting>
		///#define SETVIEWMODE_DIALOG_DEFINED       0x00000001
		///#define SETVIEWMODE_USE_MODE_STRETCH     0x00000002
		///#define SETVIEWMODE_USE_MODE_KEEPASPECT  0x00000004
		///#define SETVIEWMODE_USE_MODE_CONSTRAIN   0x00000008
		///#define SETVIEWMODE_USE_MODE_TILE        0x00000010
		///#define SETVIEWMODE_USE_MODE_DEFINED     0x00000020   
		///	    </programlisting>
		///	</in>
		public virtual short ShowCameraDlg(int uFlags)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowCameraDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ShowCameraDlg(uFlags);

        }

		///
		///	    Load an image to the control from memory.
		///	<para>
		///	    Control
		///	    figures out the type of a vector data by examining vector header.
		///	</para>
		///<in name="hMem">
		///	    Handle of the memory block that contains the vector data.  
		///	</in>
		/// <in name="lSize">
		///	    Size of the memory block that contains the vector data.  
		///	</in>
        public virtual short LoadMemory(int hMem, int lSize)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LoadMemory", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.LoadMemory(hMem, lSize);

        }

		///
		///	    Save the specified vector image to memory in a specific format.
		///	<para>
		///	    If this function takes the address of an existing memory block in
		///	    <replaceable>ppMem</replaceable> and the block is not large enough to
		///	    hold the data, the control fills the buffer up to the size specified,
		///	    and returns MINEVIA_MEMORY_TOO_SMALL. The developer must call
		///	    this function again with <replaceable>ppMem</replaceable> and
		///	    <replaceable>plSize</replaceable> set to 0 (the control will
		///	    automatically set the handle to 0). Instead of using a developer-allocated
		///	    buffer, allocating memory can also be automatic. Before using
		///	    this routine, the developer must set <replaceable>ppMem</replaceable>
		///	    to 0 and <replaceable>plSize</replaceable>  to 0.
		///	</para>
		///<in name="phMem">
		///	    Memory handle to vector image data.  
		///	</in>
		/// <in name="nFormat">Format to save image in.</in>
		/// <in name="plSize">Size of image pointed to by phMem.</in>
        public virtual short SaveMemory(ref int phMem, short nFormat, ref int plSize)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SaveMemory", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// Both handle and size are ref. Passing 0 for each asks the control to allocate. A
			// too-small caller buffer yields a "too small" status, after which the call must be
			// repeated with 0 and 0.
			short temp =  ocx.SaveMemory(ref phMem, nFormat, ref plSize);
			return temp;

        }

		///
		///	    This function loads image from SAFE ARRAY of OLE byte pointer and
		///	    the total amount of data.
		///	<para>
		///	    If the function returns MINEVIA_INVALID_PARAMETER, the memory: parameter
		///	    pointer(empty) is invalid and function returns. If the error (out of memory)
		///	    happens during functioning the function, the malloc parameter pointer is freed
		///	    (not the empty data) and function returns.
		///	</para>
		///<in name="pvMem">
		///	    The pointer to the image data.  
		///	</in>
		/// <in name="lSize">
		///	    The size of the image data.  
		///	</in>
        public virtual short LoadArray(ref object pvMem, int lSize)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LoadArray", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The array variant is passed by ref, and lSize gives the byte count to read from it.
			short temp =  ocx.LoadArray(ref pvMem, lSize);
			return temp;

        }

		///
		///	    This function saves image data to SAFE ARRAY of bytes in the given format.
		///	<para>
		///	    Currently, the control supports only VEC format.
		///	</para>
		///<out name="pVar">
		///	    The pointer to the image data.  
		///	</out>
		/// <in name="nFormat">Format to save image in.</in>
        public virtual object SaveArray(short nFormat)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SaveArray", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The returned object is the byte SAFEARRAY marshalled as a managed object.
			return ocx.SaveArray(nFormat);

        }

		///
		///	    This function returns size of vector image in bytes. 
		///	
		///<out name="lMemSize">
		///	    Size of image.  
		///	</out>
		/// <in name="pvMem">
		///	    Memory image.  
		///	</in>
        public virtual int ArraySize(ref object pvMem)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ArraySize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The cast to int adds no conversion.
			int temp =  ocx.ArraySize(ref pvMem);
			return temp;

        }

		///
		///	    Passes the key and type of Support into a Unlock dialog pop-up box.
		///	<para>
		///	    After clicking OK on this dialog, the Support of the supplied type will
		///	    be enabled/disabled if it successfully enables with the Pass Key.
		///	</para>
		///<in name="iType">
		///	    Type of Support (VECTORSUPPORT_OVERLAYS) 
		///	</in>
		/// <in name="pszKey">
		///	    Pass Key 
		///	</in>
        public virtual void UnlockSupport(short iType, string pszKey)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("UnlockSupport", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
 			// The key is passed to the control unchanged, and the wrapper keeps no copy.
 			ocx.UnlockSupport(iType, pszKey);

        }

		///
		///	    Gets the Support lock state of the selected support type. 
		///	
		///<out name="FALSE">This support is NOT enabled.</out>
		/// <out name="TRUE">This support is enabled.</out>
        /// <in name="iType">Type of Support (VECTORSUPPORT_OVERLAYS).</in>
        public virtual int IsSupportLocked(short iType)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsSupportLocked", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The int result is nonzero when the support type is enabled.
			return ocx.IsSupportLocked(iType);

        }

		///
		///	    Loads a vector file image or an EMF, WMF metafile from the file name specified.
		///	
		///	<para>
		///	    The Load method determines the type of the file (VEC, EMF, WMF)
		///	     by examining the file header first. If Load method cannot determine
		///	    the file
		///	    type it uses PreferredLoadFormat  property to decide file type.
		///	</para>
		public virtual short Load(string pszFilename)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Load", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The file type is taken from the header. PreferredLoadFormat is used only when the
			// header does not decide it.
			return ocx.Load(pszFilename);

        }

		///
		///	    Save the current image to a file.
		///	
		///<param name="pszFilename">The name of the file being saved.</param>
		/// <param name="nFormat">
		///	    <programlisting>
		///enum tagVectorSaveFormatEnum
		///	{
		///	    VF_VEC  = 0x0001,
		///	    VF_WMF  = 0x0002,
		///	    VF_EMF  = 0x0004
		///	};
		///	    </programlisting>
		///</param>
		public virtual short Save(string pszFilename, short nFormat)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Save", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// nFormat takes the VF_ values, for example VF_VEC = 0x0001.
			return ocx.Save(pszFilename, nFormat);

        }

		///
		///	    Returns whether the structure of the image is 2D or 3D.
		///	
		///	<para>
		///	    This method returns TRUE if the image is 3D. 
		///	</para>
		///<out name="TRUE">The structure is 3D.</out>
    	/// <out name="FALSE">The structure is 2D.</out>
        public virtual bool Is3D()
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Is3D", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.Is3D();

        }

		///
		///	    This function enumerates the vertices in a Polygon, Polyline, Curve, Region.
		///	    Note that in some cases, any AutoXXX method call will throw off
		///	    the EnumXXXX sequence. This means that once the control begins
		///	    with the EnumXXXX methods , developer's should not call AutoRepaint
		///	    immediately after functions that take advantage of an AutoXXXX methods.
		///	    (e.g. AutoDelete, AutoCopy, AutoCut, AutoPaste, AutoRender, or any other
		///	    method that invokes a AutoXXXX method internally).
		///	    In addition, be aware that if an AutoXXX method is being called internally
		///	    by the control (without your explciitly calling them) such as in AutoPaste
		///	    the behavior of EnumXXXXX may be erratic (result is undefined). Even
		///	    calling EnumXXXXX while you are calling AutoXXX myself may also result
		///	    in undefined behavior because the enumeration is considered in use.
		///	    If this is occurring you can use stack variables to save the data needed.
		///	
		///<out name="SUCCESS">The operation succeeded.</out>
		/// <out name="VFLAG_MARKER_ENUM">The operation succeeded.</out>
		/// <out name="VFLAG_MARKER_ENUM_DONE">The enumeration has stopped.</out>
		/// <out name="VECTOR_NOITEMS">There are no objects in the selected enumeration.</out>
		/// <out name="VECTOR_INVALIDOP">Incorrect parameter was supplied.</out>
		/// <out name="VECTOR_OBJECT_CURRENT">An occurrence of some unknown event occurred. </out>
		/// <in name="nFlag">Must be VFLAG_OBJ_CURRENT.</in>
        public virtual short EnumVertices(short nFlag)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnumVertices", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// Vertices are reported through the VectorVertices event. nFlag must be
			// VFLAG_OBJ_CURRENT.
			return ocx.EnumVertices(nFlag);

        }

		///
		///	    This function converts a vector image to a native metafile image
		///	    and returns the handle to this metafile image. The developer can
		///	    specify the drawing area of the converted metafile. 
		///	
		///<param name="lLeft">Left position in physical coords.</param>
		/// <param name="lTop">Top position in physical coords.</param>
		/// <param name="lRight">Width in physical coords.</param>
		/// <param name="lBottom">Height in physical coords.</param>
		/// <param name="nDPI">
		///	    Logical resolution in Dots Per Inch. If the dnDPI is 0, the
		///	    control instead calculates the DPI from the screen resolution.
		///	</param>
		public virtual int ConvertToEMFHandle(int lLeft, int lTop, int lRight, int lBottom, int nDPI)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ConvertToEMFHandle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// A DPI of 0 makes the control use the screen resolution. The returned metafile handle
			// is raw, and freeing it is up to the caller.
			return ocx.ConvertToEMFHandle(lLeft, lTop, lRight, lBottom, nDPI);

        }

		///
		///	    This function converts a vector image to a metafile image and returns an
		///	    IPictureDisp instance for GDI+ picture management (located in the ocx
		///	    dispatch interface). The developer can specify the drawing area of the
		///	    converted metafile.
		///	<para>
		///	    This function allocates an IPictureDisp object instance. Post
		///	    the IPictureDisp Release method call using the returned IPictureDisp
		///	    instance to dispose of the unmanaged resources.
		///	</para>
		///<out name="y">
		///	    Returned pointer to the equivalent converted metafile image. 
		///	</out>
        /// <param name="lLeft">Left position in physical coords.</param>
        /// <param name="lTop">Top position in physical coords.</param>
        /// <param name="lRight">Width in physical coords.</param>
        /// <param name="lBottom">Height in physical coords.</param>
        /// <param name="nDPI">
		///	    Logical resolution in Dots Per Inch. If the dnDPI is 0, the
		///	    control instead calculates the DPI from the screen resolution.
		///	</param>
        public virtual System.Drawing.Image ConvertToEMFPicture(int lLeft, int lTop, int lRight, int lBottom, int nDPI)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ConvertToEMFPicture", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The COM picture is converted to a managed Image before it is returned.
			stdole.IPictureDisp temp =  ocx.ConvertToEMFPicture(lLeft, lTop, lRight, lBottom, nDPI);
            // The conversion of the returned picture to Image is done here.
            return GetPictureFromIPicture(temp);

        }

		///
		///	    This function converts a metafile image to a vector image. The
		///	    image is converted across the control's entire render area.
		///	
		///<out name="SUCCESS">The operation was successful.</out>
		/// <out name="VECTOR_INVALIDOP">An error occurred due to incorrect parameter.</out>
		/// <out name="VECTOR_BAKFILE_ERROR">An error occurred while trying to create a layer or append to a file.</out>
		/// <out name="VECTOR_ERROR">The operation was unsuccessful; unknown error.</out>
        /// <param name="hEMF">Handle to the metafile image.</param>
        public virtual short ConvertFromEMFHandle(int hEMF)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ConvertFromEMFHandle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ConvertFromEMFHandle(hEMF);

        }

		///
		///	    This function converts a metafile image to a vector image. The image is
		///	    converted across the control's entire render area. 
		///	
		///<out name="SUCCESS">The operation was successful.</out>
		/// <out name="VECTOR_INVALIDOP">An error occurred due to incorrect parameter.</out>
		/// <out name="VECTOR_BAKFILE_ERROR">An error occurred while trying to create a layer or append to a file.</out>
		/// <out name="VECTOR_ERROR">The operation was unsuccessful; unknown error.</out>
        /// <param name="pEMFPicture">IPictureDisp object instance for GDI+ picture management (located in the ocx dispatch interface).</param>
        public virtual short ConvertFromEMFPicture(System.Drawing.Image pEMFPicture)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ConvertFromEMFPicture", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The managed Image is converted to IPictureDisp before the call, because the COM
			// method accepts only the picture interface.
			stdole.IPictureDisp temppEMFPicture = (stdole.IPictureDisp)GetIPictureFromPicture(pEMFPicture);
			return ocx.ConvertFromEMFPicture(temppEMFPicture);

        }

		///
		///	    This function converts a vector image to a native metafile image and
		///	    returns the handle to this metafile image. The developer can specify the
		///	    drawing area of the converted metafile. 
		/// <in name="lLeft">Left position in physical coords.</in>
		/// <in name="lTop">Top position in physical coords.</in>
		/// <in name="lRight">Width in physical coords.</in>
		/// <in name="lBottom">Height in physical coords.</in>
		/// <in name="nDPI">
		///	    Logical resolution in Dots Per Inch. If the dnDPI is 0, the
		///	    control instead calculates the DPI from the screen resolution.
		///	</in>
        public virtual int ConvertToWMFHandle(int lLeft, int lTop, int lRight, int lBottom, int nDPI)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ConvertToWMFHandle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ConvertToWMFHandle(lLeft, lTop, lRight, lBottom, nDPI);

        }

		///
		///	    This function converts a vector image to a metafile image and
		///	    returns an IPictureDisp instance for GDI+ picture management (located
		///	    in the ocx dispatch interface). The developer can specify the drawing area of the
		///	    converted metafile.
		///	<para>
		///	    This function allocates an IPictureDisp object instance. Post
		///	    the IPictureDisp Release method call using the returned IPictureDisp
		///	    instance to dispose of the unmanaged resources.
		///	</para>
		///<out name="SUCCESS">The conversion was successful.</out>
		/// <out name="VECTOR_ERROR">Error occurred during conversion.</out>
		/// <out name="VECTOR_NOITEMS">No current object enumeration exists.</out>
		/// <out name="VECTOR_INVALIDOP">Incorrect parameter was supplied.</out>
		/// <out name="VECTOR_BAKFILE_ERROR">Writing file error occurred.</out>
		/// <out name="VECTOR_OBJECT_CURRENT">There are no objects in the selected enumeration.</out>
		/// <out name="pWMFPicture">
		///	    Returned pointer to the equivalent converted metafile image. 
		///	</out>
		/// <param name="lLeft">Left position in physical coords.</param>
		/// <param name="lTop">Top position in physical coords.</param>
		/// <param name="lRight">Width in physical coords.</param>
		/// <param name="lBottom">Height in physical coords.</param>
		/// <param name="nDPI">
		///	    Logical resolution in Dots Per Inch. If the dnDPI is 0, the
		///	    control instead calculates the DPI from the screen resolution.
		///	</param>
		public virtual System.Drawing.Image ConvertToWMFPicture(int lLeft, int lTop, int lRight, int lBottom, int nDPI)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ConvertToWMFPicture", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			stdole.IPictureDisp temp =  ocx.ConvertToWMFPicture(lLeft, lTop, lRight, lBottom, nDPI);
            return GetPictureFromIPicture(temp);

        }

		///
		///	    This function converts a metafile image to a vector image. The
		///	    image is converted across the control's entire render area. 
		///	
		///<out name="SUCCESS">The operation was successful.</out>
		/// <out name="VECTOR_INVALIDOP">An error occurred due to incorrect parameter.</out>
		/// <out name="VECTOR_BAKFILE_ERROR">An error occurred while trying to create a layer or append to a file.</out>
		/// <out name="VECTOR_ERROR">The operation was unsuccessful; unknown error.</out>
        /// <param name="hWMF">Handle to metafile image.</param>
        public virtual short ConvertFromWMFHandle(int hWMF)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ConvertFromWMFHandle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			return ocx.ConvertFromWMFHandle(hWMF);

        }

		///
		///	    This function converts a metafile image to a vector image. The image
		///	    is converted across the control's entire render area.
		///	
		///<out name="SUCCESS">The operation was successful.</out>
		/// <out name="VECTOR_INVALIDOP">An error occurred due to incorrect parameter.</out>
		/// <out name="VECTOR_BAKFILE_ERROR">An error occurred while trying to create a layer or append to a file.</out>
		/// <out name="VECTOR_ERROR">The operation was unsuccessful; unknown error.</out>
        /// <param name="pWMFPicture">IPictureDisp object instance for GDI+ picture management (located in the ocx dispatch interface).</param>
        public virtual short ConvertFromWMFPicture(System.Drawing.Image pWMFPicture)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ConvertFromWMFPicture", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// The same Image-to-IPictureDisp conversion as ConvertFromEMFPicture applies here.
			stdole.IPictureDisp temppWMFPicture = (stdole.IPictureDisp)GetIPictureFromPicture(pWMFPicture);
			return ocx.ConvertFromWMFPicture(temppWMFPicture);

        }

		///
		///	    Sets the translation of the selected objects.
		///	
		///<param name="fTranslationX">The offset to translate the object in the x direction.</param>
		/// <param name="fTranslationY">The offset to translate the object in the y direction.</param>
		/// <param name="fTranslationZ">The offset to translate the object in the z direction.</param>
		/// <param name="nFlag">
		/// Describes what to translate. Currently this can only be VFLAG_OBJ_SELECTED. In the future other flags may be supported.
		/// </param>
        public virtual short SetTranslation( double fTranslationX , double fTranslationY , double fTranslationZ , short nFlag)
        {
            if(ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetTranslation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			// nFlag is passed through unchecked. The translation offsets are relative, not
			// absolute positions.
			return ocx.SetTranslation(fTranslationX, fTranslationY, fTranslationZ, nFlag);

        }

        /// <summary>
        /// AxHost calls this to hook the control's event source to the multicaster. It must run
        /// after AttachInterfaces, because the connection point is opened on ocx.
        /// </summary>
        protected override void CreateSink()
        {
		    try 
		    {
                // The multicaster holds this instance and forwards each COM event to the matching
                // internal RaiseOn method below.
                eventMulticaster =  new AxMineViaEventMulticaster(this) ;
                // The cookie is kept so DetachSink can disconnect the same connection later. If
                // connecting fails, the exception is swallowed and no events are raised, but
                // property and method calls still work.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(TorsaTro._MineViaEvents)) ;
		    }
		    catch ( Exception )
            {
            }
        }

        /// <summary>
        /// AxHost calls this when the control is torn down, to stop the COM source from calling
        /// into the multicaster.
        /// </summary>
        protected override void DetachSink()
        {
		    try
		    {
                // This uses the cookie created in CreateSink. Any exception here, including one
                // from a cookie that was never created, is swallowed so teardown can continue.
                cookie.Disconnect() ;
		    }
		    catch ( Exception ) 
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the underlying ActiveX instance exists. Until then, ocx is null.
        /// </summary>
        protected override void AttachInterfaces()
        {
		    try
		    {
         	    // Every wrapper member reads this field. If GetOcx fails or returns another
         	    // interface, the exception is swallowed and ocx stays null. After that, each
         	    // property and method throws InvalidActiveXStateException, except BackColor, which
         	    // falls back to the base value.
         	    ocx = (TorsaTro.IMineVia) GetOcx() ;
		    }
		    catch ( Exception )
            {
            }
        }

        /// <summary>
        /// This is called by the multicaster when the COM control fires the event. With no
        /// subscribers, nothing happens.
        /// </summary>
        internal void RaiseOnVectorVertices(object sender , _MineViaEvents_VectorVerticesEvent e)
        {
		    // The null check skips invocation when there are no handlers, because invoking a null
		    // delegate would throw NullReferenceException.
		    if ( VectorVerticesEvent != null )
		    {
				VectorVerticesEvent(sender, e) ;
		    }
        }

        internal void RaiseOnResizeEvent(object sender , EventArgs e)
        {
		    if ( ResizeEventEvent != null )
		    {
				ResizeEventEvent(sender, e) ;
		    }
        }

        internal void RaiseOnClickEvent(object sender , EventArgs e)
        {
		    if ( ClickEventEvent != null )
		    {
				ClickEventEvent(sender, e) ;
		    }
        }

        internal void RaiseOnDblClick(object sender , EventArgs e)
        {
		    if ( DblClickEvent != null )
		    {
				DblClickEvent(sender, e) ;
		    }
        }

        internal void RaiseOnKeyDownEvent(object sender , _MineViaEvents_KeyDownEvent e)
        {
		    if ( KeyDownEventEvent != null )
		    {
				KeyDownEventEvent(sender, e) ;
		    }
        }

        internal void RaiseOnKeyPressEvent(object sender , _MineViaEvents_KeyPressEvent e)
        {
		    if ( KeyPressEventEvent != null )
		    {
				KeyPressEventEvent(sender, e) ;
		    }
        }

        internal void RaiseOnKeyUpEvent(object sender , _MineViaEvents_KeyUpEvent e)
        {
		    if ( KeyUpEventEvent != null )
		    {
				KeyUpEventEvent(sender, e) ;
		    }
        }

        internal void RaiseOnMouseMoveEvent(object sender , _MineViaEvents_MouseMoveEvent e)
        {
		    if ( MouseMoveEventEvent != null )
		    {
				MouseMoveEventEvent(sender, e) ;
		    }
        }

        internal void RaiseOnMouseDownEvent(object sender , _MineViaEvents_MouseDownEvent e)
        {
		    if ( MouseDownEventEvent != null )
		    {
				MouseDownEventEvent(sender, e) ;
		    }
        }

        internal void RaiseOnMouseUpEvent(object sender , _MineViaEvents_MouseUpEvent e)
        {
		    if ( MouseUpEventEvent != null )
		    {
				MouseUpEventEvent(sender, e) ;
		    }
        }

        internal void RaiseOnVectorObjects(object sender , _MineViaEvents_VectorObjectsEvent e)
        {
		    if ( VectorObjectsEvent != null )
		    {
				VectorObjectsEvent(sender, e) ;
		    }
        }

        /// <summary>
        /// The ReadyStateChange arguments carry the control's new ready state, passed through
        /// unchanged.
        /// </summary>
        internal void RaiseOnReadyStateChange(object sender, _MineViaEvents_ReadyStateChangeEvent e)
        {
		    if ( ReadyStateChangeEvent != null )
		    {
				ReadyStateChangeEvent(sender, e) ;
		    }
        }

        internal void RaiseOnVectorLayers(object sender , _MineViaEvents_VectorLayersEvent e)
        {
		    if ( VectorLayersEvent != null )
		    {
				VectorLayersEvent(sender, e) ;
		    }
        }

        internal void RaiseOnVectorContainer(object sender , _MineViaEvents_VectorContainerEvent e)
        {
		    if ( VectorContainerEvent != null )
		    {
				VectorContainerEvent(sender, e) ;
		    }
        }

        internal void RaiseOnVectorEventEvent(object sender , _MineViaEvents_VectorEventEvent e)
        {
		    if ( VectorEventEventEvent != null )
		    {
				VectorEventEventEvent(sender, e) ;
		    }
        }

        internal void RaiseOnVectorGroups(object sender , _MineViaEvents_VectorGroupsEvent e)
        {
		    if ( VectorGroupsEvent != null )
		    {
				VectorGroupsEvent(sender, e) ;
		    }
        }

        internal void RaiseOnHelp(object sender , _MineViaEvents_HelpEvent e)
        {
		    if ( HelpEvent != null )
		    {
				HelpEvent(sender, e) ;
		    }
        }

        internal void RaiseOnFontMapper(object sender , EventArgs e)
        {
		    if ( FontMapperEvent != null )
		    {
				FontMapperEvent(sender, e) ;
		    }
		}
	}

}
