using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// The common tab that an editor adds for the images of its object's monitor states: the state images grid,
    /// which reads the object's monitor state properties and state images when it is handed the object.
    /// </summary>
    public class StateImagesPage : ICommonTab
    {
        private readonly MapsDisplayPropertyGrid _grid = new MapsDisplayPropertyGrid();

        public string TabTitle
        {
            get { return Properties.Resources.StateImagesPageTitle; }
        }

        public ICrossfireUserControl TabContents
        {
            get { return _grid; }
        }
    }
}
