/*
 * Registers five iStar controller models as client components, each a thin subclass of
 * IStarClientComponent that differs only in its board types, its edit control and its checks. Each
 * constructor sets ObjectClass to iStarController and stores an encrypted and a non-encrypted
 * board type for the base class. Each ClientComponentEditUI getter first asks the base whether a
 * controller may be added to the cluster, then calls SetNewControllerType, and only after that
 * applies its model-specific checks before creating the edit control. A null result means refusal,
 * so no edit control is opened.
 */
namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;
    using SecurityObjects = LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// The Ultra model turns down a parent cluster that has an alternate master and otherwise opens
    /// iSTARUltraEditControl.
    /// </summary>
    [ClientComponent(typeof(iStarUltraController), IconResourceName = "IStar", ImageResourceName = "panelMapsDefault", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
    [PrivilegeClientComponentAttribute(false)]
    public class IStarUltraClientComponent : IStarClientComponent
    {
        public IStarUltraClientComponent()
        {
            // All five components use iStarController as the object class, so the model is carried
            // only by the two board-type fields.
            ObjectClass = typeof(iStarController);
            // This pair of board types is read by the base class, and the constructor only
            // supplies it.
            this.encryptedBoardType = ControllerTypes.iStarUltra;
            this.nonEncryptedBoardType = ControllerTypes.iStarUltraE;
        }

        [ClientComponentEditUI]
        public override System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                // Any exception in the steps below, such as an index or cast failure, is swallowed
                // and yields null, so the user gets neither an edit control nor a message.
                try
                {
                    if (!this.CanAddControllerToCluster())
                    {
                        return null;
                    }

                    // SetNewControllerType runs before the alternate-master check, so it has
                    // already been applied even when the warning below rejects the controller.
                    this.SetNewControllerType();

                    IiStarController controller = this.DataObjects[0] as IiStarController;
                    // If the first data object is not an IiStarController or has no parent, the
                    // cluster checks are skipped and the edit control is still created.
                    if (controller != null && controller.Parent != null)
                    {
                        // A parent cluster with an alternate master cannot take this model, so the
                        // user is warned and null is returned.
                        if (Cluster.HasAlternateMaster(controller.Parent.ObjectKey))
                        {
                            System.Windows.Forms.MessageBox.Show(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.UltraNoAlternateMasterSupport, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            return null;
                        }
                    }

                    return new iSTARUltraEditControl();
                }
                catch
                {
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// The Video model adds a second rule to the Ultra checks: its parent cluster must report no
    /// controllers.
    /// </summary>
    [ClientComponent(typeof(iStarVideoController), IconResourceName = "IStar", ImageResourceName = "panelMapsDefault", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
    [PrivilegeClientComponentAttribute(false)]
    public class IStarVideoClientComponent : IStarClientComponent
    {
        public IStarVideoClientComponent()
        {
            ObjectClass = typeof(iStarController);
            this.encryptedBoardType = ControllerTypes.IStarUltraVideo;
            this.nonEncryptedBoardType = ControllerTypes.iStarUltraVideoE;
        }

        [ClientComponentEditUI]
        public override System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                try
                {
                    if (!this.CanAddControllerToCluster())
                    {
                        return null;
                    }

                    this.SetNewControllerType();

                    // If DataObjects is empty, the indexing here throws and the catch turns the
                    // error into null.
                    IiStarController controller = this.DataObjects[0] as IiStarController;
                    if (controller != null && controller.Parent != null)
                    {
                        if (Cluster.HasAlternateMaster(controller.Parent.ObjectKey))
                        {
                            System.Windows.Forms.MessageBox.Show(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.UltraNoAlternateMasterSupport, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            return null;
                        }

                        // The cast throws if Parent is not a Cluster, which also ends in null. A
                        // ControllerCount of 1 or more shows the single-video warning, so the
                        // editor opens only when the cluster reports 0 controllers.
                        if (((Cluster)controller.Parent).ControllerCount > 0)
                        {
                            System.Windows.Forms.MessageBox.Show(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.SingleIstarVideoMax, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            return null;
                        }
                    }

                    return new iSTARVideoEditControl();
                }
                catch
                {
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// The Lite model runs the same checks as Ultra but opens iSTARLiteEditControl.
    /// </summary>
    [ClientComponent(typeof(iStarUltraLiteController), IconResourceName = "IStar", ImageResourceName = "panelMapsDefault", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
    [PrivilegeClientComponentAttribute(false)]
    public class IStarUltraLiteClientComponent : IStarClientComponent
    {
        public IStarUltraLiteClientComponent()
        {
            ObjectClass = typeof(iStarController);
            this.encryptedBoardType = ControllerTypes.iStarUltraLite;
            this.nonEncryptedBoardType = ControllerTypes.IStarUltraLiteE;
        }

        [ClientComponentEditUI]
        public override System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                try
                {
                    if (!this.CanAddControllerToCluster())
                    {
                        return null;
                    }

                    this.SetNewControllerType();

                    IiStarController controller = this.DataObjects[0] as IiStarController;
                    if (controller != null && controller.Parent != null)
                    {
                        if (Cluster.HasAlternateMaster(controller.Parent.ObjectKey))
                        {
                            System.Windows.Forms.MessageBox.Show(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.UltraNoAlternateMasterSupport, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            return null;
                        }
                    }

                    return new iSTARLiteEditControl();
                }
                catch
                {
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// The Classic model, unlike the three above, has no try/catch and no alternate-master check,
    /// so exceptions from the base calls reach the caller.
    /// </summary>
    [ClientComponent(typeof(iStarClassicController), IconResourceName = "IStar", ImageResourceName = "panelMapsDefault-", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
    [PrivilegeClientComponentAttribute(false)]
    public class IStarClassicClientComponent : IStarClientComponent
    {
        public IStarClassicClientComponent()
        {
            ObjectClass = typeof(iStarController);
            this.encryptedBoardType = ControllerTypes.IStarClassic;
            // Classic and Pro both use IstarPro as their non-encrypted board type, so only the
            // encrypted type tells them apart.
            this.nonEncryptedBoardType = ControllerTypes.IstarPro;
        }

        [ClientComponentEditUI]
        public override System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                // If the base refuses the addition, null is returned before SetNewControllerType
                // is called, which matches the order in the other getters.
                if (!this.CanAddControllerToCluster())
                {
                    return null;
                }

                this.SetNewControllerType();

                // Classic opens the Pro edit control, the same one the Pro component returns.
                return new iSTARProEditControl();
            }
        }
    }

    [ClientComponent(typeof(iStarProController), IconResourceName = "IStar", ImageResourceName = "panelMapsDefault", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
    [PrivilegeClientComponentAttribute(false)]
    public class IStarProClientComponent : IStarClientComponent
    {
        public IStarProClientComponent()
        {
            ObjectClass = typeof(iStarController);
            // Pro's encrypted board type is IStarUltraPro, and its non-encrypted type is shared
            // with Classic.
            this.encryptedBoardType = ControllerTypes.IStarUltraPro;
            this.nonEncryptedBoardType = ControllerTypes.IstarPro;
        }

        [ClientComponentEditUI]
        public override System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                if (!this.CanAddControllerToCluster())
                {
                    return null;
                }

                this.SetNewControllerType();

                // This is the same edit control as Classic's, so nothing in this getter tells the
                // two models apart once editing starts.
                return new iSTARProEditControl();
            }
        }
    }
}
