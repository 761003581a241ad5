/*
 * Forces a UI element to process pending work at Render priority or higher by synchronously
 * invoking a shared no-op delegate on its dispatcher.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace WeldeLix.CrossFire.FicamEnrollmentPlugIn.Client.Component
{
    public static class ExtensionMethods
    {
        private static Action EmptyDelegate = delegate() { };

        public static void Refresh(this UIElement uiElement)
        {
            uiElement.Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);
        }
    }
}
