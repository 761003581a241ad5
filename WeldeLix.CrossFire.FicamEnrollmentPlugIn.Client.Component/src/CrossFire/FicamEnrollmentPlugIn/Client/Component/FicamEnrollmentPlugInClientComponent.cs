/*
 * Registers a client component under the names in its attribute and exposes, as its edit UI, a
 * FicamEnrollmentPlugIn that is newly created on every read of the property.
 */
using LanneDex.CrossFire.Client.Core;

namespace WeldeLix.CrossFire.FicamEnrollmentPlugIn.Client.Component
{
    [ClientComponent("EnrollmentPlugInClientComponent", "FicamEnrollmentPlugInClientComponent")]
    public sealed class FicamEnrollmentPlugInClientComponent : LanneDex.CrossFire.Client.CustomControlClientFramework.CustomControlBaseClientComponent
    {

        public FicamEnrollmentPlugInClientComponent()
        {
        }

        [ClientComponentEditUI()]
        public FicamEnrollmentPlugIn ClientComponentEditUI
        { get { return new FicamEnrollmentPlugIn(); } }

    }

}
