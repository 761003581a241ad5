// Stand-in for the Infragistics grid's resource class: the customizer whose texts the grid shows in place of
// its built-in ones (filter dialogs, drop-downs, tooltips).

namespace Infragistics.Win.UltraWinGrid
{
    public static class Resources
    {
        private static readonly ResourceCustomizer customizer = new ResourceCustomizer();

        public static ResourceCustomizer Customizer
        {
            get { return customizer; }
        }
    }
}
