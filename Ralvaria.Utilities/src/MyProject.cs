using Microsoft.VisualBasic.ApplicationServices;

namespace Ralvaria.Utilities.My
{
    /// <summary>
    /// The Visual Basic "My" object that the decompiled code reads: My.MyProject.Application.Info
    /// describes the running program's assembly.
    /// </summary>
    internal static class MyProject
    {
        private static readonly ApplicationBase m_application = new ApplicationBase();

        internal static ApplicationBase Application
        {
            get { return m_application; }
        }
    }
}
