/*
 * Registers the client component for Button objects, giving its icons, its category path, the
 * executors offered on its context menu and the state image drawn for each monitor state.
 * StateImage first lets a single selected button's own MonitorState choose the image through the
 * base class. It falls back on the three built-in images only when the base gives none or defaults
 * are requested.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Drawing;

namespace LanneDex.NextGen.Client.ClientComponents.ElevatorComponent
{
    [ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.Button),
        IconResourceName = "elevatorButtons", ImageResourceName = "elevatorButtonsDefaultForMaps",
        CategoryLevel = "Hardware|apCAndiStar|Elevators")]
    public sealed class ElevatorButtonClientComponent : ProductClientComponent
    {

        /// <summary>
        /// Each holder is built from a delegate that returns the resource image, and all three are
        /// static, so every instance shares them.
        /// </summary>
        static readonly ImageHolder _imageElevatorButtonsUncontrolledAccess = new ImageHolder(
           () => { return Properties.Resources.elevatorButtonsUncontrolledAccess; });

        static readonly ImageHolder _imageElevatorButtonsControlledAccess = new ImageHolder(
           () => { return Properties.Resources.elevatorButtonsControlledAccess; });

        static readonly ImageHolder _imageElevatorButtonsOffline = new ImageHolder(
          () => { return Properties.Resources.elevatorButtonsOffline; });

        public override void RegisterExecutors()
        {
            // Executors are keyed by their type's full name, the same key
            // ControlAccessExecutor.CanExecute uses to find itself. The advanced executors are
            // registered between the product executors and the framework's New and Delete
            // executors.
            base.Executors.Add(typeof(ControlAccessExecutor).FullName, new ControlAccessExecutor());
            base.Executors.Add(typeof(UnControlAccessExecutor).FullName, new UnControlAccessExecutor());
            base.Executors.Add(typeof(ButtonActivateOutputExecutor).FullName, new ButtonActivateOutputExecutor());
            base.Executors.Add(typeof(ButtonDeactivateOutputExecutor).FullName, new ButtonDeactivateOutputExecutor());
            base.Executors.Add(typeof(ButtonPulseOutputExecutor).FullName, new ButtonPulseOutputExecutor());
            base.Executors.Add(typeof(ControlAccessCauseListExecutor).FullName, new ControlAccessCauseListExecutor());
            base.RegisterAdvancedExecutors(true);
            base.Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", new LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor());
            base.Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor", new LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor());
        }

        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image stateImage = null;
            if (!defaults)
            {
                // Only a selection of exactly one object that is a button overrides the passed
                // state with that button's MonitorState.
                if (base.DataObjects.Count == 1)
                {
                    IButton button = base.DataObjects[0] as IButton;
                    if (button != null)
                    {
                        stateEnumValue = (int)button.MonitorState;
                    }
                }
                stateImage = base.StateImage(stateEnumValue, defaults);
                if (stateImage != null)
                {
                    return stateImage;
                }
            }
            if ((stateImage == null) || defaults)
            {
                // With defaults true the base is skipped. For example, a stateEnumValue equal to
                // Offline returns the offline image directly, while a value outside the three
                // listed states returns null.
                switch (((ElevatorButtonMonitorState)stateEnumValue))
                {
                    case ElevatorButtonMonitorState.UncontrolledAccess:
                        return _imageElevatorButtonsUncontrolledAccess;
                    case ElevatorButtonMonitorState.ControlledAccess:
                        return _imageElevatorButtonsControlledAccess;
                    case ElevatorButtonMonitorState.Offline:
                        return _imageElevatorButtonsOffline;
                }
            }
            return null;
        }



    }
}
