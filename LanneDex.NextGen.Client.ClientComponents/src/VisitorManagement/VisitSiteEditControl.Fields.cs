// The fields that VisitSiteEditControl's code keeps, declared from their uses (their declarations were not shipped).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
    partial class VisitSiteEditControl
    {
        /// <summary>
        /// Typed by the interface, so this field starts as null until the class's code assigns it,
        /// and it can hold any implementation of IVisitSite.
        /// </summary>
        private IVisitSite visitSite;
        /// <summary>
        /// This field and finalUDFList have the same type but are separate fields, so reassigning
        /// one leaves the value held in the other in place.
        /// </summary>
        private LanneDex.CrossFire.Common.Shared.PropertyGroup originalUDFList;
        private LanneDex.CrossFire.Common.Shared.PropertyGroup finalUDFList;
    }
}
