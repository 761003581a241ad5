// Stand-in for the resource classes of Infragistics.Win and its controls: the customizer whose texts each control
// shows in place of its built-in ones.
namespace Infragistics.Win
{
    public static class Resources
    {
        private static readonly UltraWinGrid.ResourceCustomizer customizer = new UltraWinGrid.ResourceCustomizer();

        public static UltraWinGrid.ResourceCustomizer Customizer
        {
            get { return customizer; }
        }
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public static class Resources
    {
        private static readonly UltraWinGrid.ResourceCustomizer customizer = new UltraWinGrid.ResourceCustomizer();

        public static UltraWinGrid.ResourceCustomizer Customizer
        {
            get { return customizer; }
        }
    }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    public static class Resources
    {
        private static readonly UltraWinGrid.ResourceCustomizer customizer = new UltraWinGrid.ResourceCustomizer();

        public static UltraWinGrid.ResourceCustomizer Customizer
        {
            get { return customizer; }
        }
    }
}
