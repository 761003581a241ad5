/*
 * Receives event calls through the _MineViaEvents interface and forwards each one to a matching
 * public delegate field, so managed code can handle these events by assigning delegates. Every
 * event method follows the same path: if its delegate field is non-null, it invokes it with the
 * arguments unchanged; otherwise the call does nothing. The internal constructor starts every
 * delegate field at null and m_dwCookie at 0, so no event reaches a handler until outside code
 * assigns one. The fields are the class's only state, and the methods need no particular calling
 * order.
 */
namespace TorsaTro
{
    using System.Runtime.InteropServices;


    /// <summary>
    /// ClassInterfaceType.None stops COM from building a class interface for this type, so COM
    /// callers reach it only through the interfaces it implements, here _MineViaEvents; FHidden
    /// marks the type as hidden in the type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _MineViaEvents_SinkHelper : 
        _MineViaEvents
    {
        /// <summary>
        /// Each m_...Delegate field holds the handler for the event method with the same name. The
        /// fields are public so code outside the class can assign or combine handlers, and a null
        /// field means that event is dropped.
        /// </summary>
        public _MineViaEvents_VectorVerticesEventHandler 
            m_VectorVerticesDelegate;

        public _MineViaEvents_ResizeEventHandler 
            m_ResizeDelegate;

        public _MineViaEvents_ClickEventHandler 
            m_ClickDelegate;

        public _MineViaEvents_DblClickEventHandler 
            m_DblClickDelegate;

        public _MineViaEvents_KeyDownEventHandler 
            m_KeyDownDelegate;

        public _MineViaEvents_KeyPressEventHandler 
            m_KeyPressDelegate;

        public _MineViaEvents_KeyUpEventHandler 
            m_KeyUpDelegate;

        public _MineViaEvents_MouseMoveEventHandler 
            m_MouseMoveDelegate;

        public _MineViaEvents_MouseDownEventHandler 
            m_MouseDownDelegate;

        public _MineViaEvents_MouseUpEventHandler 
            m_MouseUpDelegate;

        public _MineViaEvents_VectorObjectsEventHandler 
            m_VectorObjectsDelegate;

        public _MineViaEvents_ReadyStateChangeEventHandler 
            m_ReadyStateChangeDelegate;

        public _MineViaEvents_VectorLayersEventHandler 
            m_VectorLayersDelegate;

        public _MineViaEvents_VectorContainerEventHandler 
            m_VectorContainerDelegate;

        public _MineViaEvents_VectorEventEventHandler 
            m_VectorEventDelegate;

        public _MineViaEvents_VectorGroupsEventHandler 
            m_VectorGroupsDelegate;

        public _MineViaEvents_HelpEventHandler 
            m_HelpDelegate;

        public _MineViaEvents_FontMapperEventHandler 
            m_FontMapperDelegate;

        /// <summary>
        /// Set to 0 by the constructor; nothing else in this class reads or writes it, so its value
        /// is left to outside code.
        /// </summary>
        public int m_dwCookie;


        public void VectorVertices(
            double a, 
            double b, 
            double c)
        {
            
            // The null check matters because invoking a null delegate would throw
            // NullReferenceException back to whoever raised the event.
            if (m_VectorVerticesDelegate != null)
            {
                // If the delegate has several handlers combined, they run in order; an exception
                // from one skips the rest and propagates out of VectorVertices to its caller.
                m_VectorVerticesDelegate(
                    a, 
                    b, 
                    c);
                return;
            }
        }

        public void Resize()
        {
            
            // Resize, Click, DblClick and FontMapper take no arguments, so only the fact that the
            // event happened is passed on.
            if (m_ResizeDelegate != null)
            {
                m_ResizeDelegate();
                return;
            }
        }

        public void Click()
        {
            
            if (m_ClickDelegate != null)
            {
                m_ClickDelegate();
                return;
            }
        }

        public void DblClick()
        {
            
            if (m_DblClickDelegate != null)
            {
                m_DblClickDelegate();
                return;
            }
        }

        public void KeyDown(
            short a, 
            short b)
        {
            
            // Both shorts pass through untouched; this class gives them no meaning.
            if (m_KeyDownDelegate != null)
            {
                m_KeyDownDelegate(
                    a, 
                    b);
                return;
            }
        }

        public void KeyPress(
            short a)
        {
            
            if (m_KeyPressDelegate != null)
            {
                m_KeyPressDelegate(
                    a);
                return;
            }
        }

        public void KeyUp(
            short a, 
            short b)
        {
            
            if (m_KeyUpDelegate != null)
            {
                m_KeyUpDelegate(
                    a, 
                    b);
                return;
            }
        }

        public void MouseMove(
            short a, 
            short b, 
            double c, 
            double d)
        {
            
            // MouseMove, MouseDown and MouseUp share one shape, two shorts then two doubles, each
            // forwarded in the same position.
            if (m_MouseMoveDelegate != null)
            {
                m_MouseMoveDelegate(
                    a, 
                    b, 
                    c, 
                    d);
                return;
            }
        }

        public void MouseDown(
            short a, 
            short b, 
            double c, 
            double d)
        {
            
            if (m_MouseDownDelegate != null)
            {
                m_MouseDownDelegate(
                    a, 
                    b, 
                    c, 
                    d);
                return;
            }
        }

        public void MouseUp(
            short a, 
            short b, 
            double c, 
            double d)
        {
            
            if (m_MouseUpDelegate != null)
            {
                m_MouseUpDelegate(
                    a, 
                    b, 
                    c, 
                    d);
                return;
            }
        }

        public void VectorObjects(
            MineViaObject a)
        {
            
            // The MineViaObject reference is handed over as is, with no check, so a null argument
            // reaches the handler as null.
            if (m_VectorObjectsDelegate != null)
            {
                m_VectorObjectsDelegate(
                    a);
                return;
            }
        }

        public void ReadyStateChange(
            int a)
        {
            
            // The int state value is forwarded without any range check.
            if (m_ReadyStateChangeDelegate != null)
            {
                m_ReadyStateChangeDelegate(
                    a);
                return;
            }
        }

        public void VectorLayers(
            MineViaLayer a)
        {
            
            if (m_VectorLayersDelegate != null)
            {
                m_VectorLayersDelegate(
                    a);
                return;
            }
        }

        public void VectorContainer(
            short a, 
            short b, 
            short c, 
            short d)
        {
            
            if (m_VectorContainerDelegate != null)
            {
                // All four arguments are shorts, so the compiler would not catch a swapped pair
                // here; their order must match the delegate's parameter order.
                m_VectorContainerDelegate(
                    a, 
                    b, 
                    c, 
                    d);
                return;
            }
        }

        public void VectorEvent(
            short a, 
            short b, 
            int c, 
            short d, 
            MineViaObject e, 
            MineViaLayer f, 
            double g, 
            double h, 
            double i, 
            double j, 
            double k, 
            double l, 
            int m)
        {
            
            if (m_VectorEventDelegate != null)
            {
                // Thirteen arguments are forwarded in declaration order. Several share a type
                // (four shorts, six doubles, two ints), so a misordered pair would still compile
                // and silently send wrong values to the handler.
                m_VectorEventDelegate(
                    a, 
                    b, 
                    c, 
                    d, 
                    e, 
                    f, 
                    g, 
                    h, 
                    i, 
                    j, 
                    k, 
                    l, 
                    m);
                return;
            }
        }

        public void VectorGroups(
            MineViaGroup a)
        {
            
            if (m_VectorGroupsDelegate != null)
            {
                m_VectorGroupsDelegate(
                    a);
                return;
            }
        }

        public void Help(
            int a, 
            int b, 
            int c)
        {
            
            if (m_HelpDelegate != null)
            {
                // The three ints are forwarded in order without interpretation.
                m_HelpDelegate(
                    a, 
                    b, 
                    c);
                return;
            }
        }

        public void FontMapper()
        {
            
            if (m_FontMapperDelegate != null)
            {
                m_FontMapperDelegate();
                return;
            }
        }

        /// <summary>
        /// Being internal, only code in the same assembly can create a sink; the handler fields are
        /// then filled in from outside the class.
        /// </summary>
        internal _MineViaEvents_SinkHelper()
        {
            // The runtime already zero-fills fields, so these assignments only spell out the
            // starting state: cookie 0 and every handler null, so every event method is a no-op
            // until a delegate is set.
            m_dwCookie = 0;
            m_VectorVerticesDelegate = null;
            m_ResizeDelegate = null;
            m_ClickDelegate = null;
            m_DblClickDelegate = null;
            m_KeyDownDelegate = null;
            m_KeyPressDelegate = null;
            m_KeyUpDelegate = null;
            m_MouseMoveDelegate = null;
            m_MouseDownDelegate = null;
            m_MouseUpDelegate = null;
            m_VectorObjectsDelegate = null;
            m_ReadyStateChangeDelegate = null;
            m_VectorLayersDelegate = null;
            m_VectorContainerDelegate = null;
            m_VectorEventDelegate = null;
            m_VectorGroupsDelegate = null;
            m_HelpDelegate = null;
            m_FontMapperDelegate = null;
        }
    }
}
