/*
 * Property-set executor for personnel views. It takes its menu name from the
 * SetCredentialProperties resource and reports that properties can be set. It also lets three
 * named properties through the inherited protected-and-special check.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.PersonnelView
{
    public class PropertySetPersonnelViewExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor, LanneDex.CrossFire.Client.Core.IExecutor
    {
        #region Properties

        public override string DisplayName
        {
            get
            {
                return Resources.SetCredentialProperties;
            }
        }

        protected override bool SettableProperties
        {
            get
            {
                // This is fixed at true, so property setting is offered for every object this
                // executor handles.
                return true;
            }
        }

        #endregion

        #region Methods

        public override bool IsProtectedAndSpecial(IDataServiceObject dataObject, string propertyName)
        {
            // The base verdict is the starting point, and every other property name returns it
            // unchanged.
            bool isProtectedAndSpecial = base.IsProtectedAndSpecial(dataObject, propertyName);

            //Ignore some protected and special fields regarding Cardholder Properties
            if (string.Equals(propertyName, @"Enabled")
                || string.Equals(propertyName, @"UseForEdit")
                || string.Equals(propertyName, @"UseForNew"))
            {
                // string.Equals here is ordinal and case-sensitive, so only the exact names
                // Enabled, UseForEdit and UseForNew are forced to false whatever the base decided.
                isProtectedAndSpecial = false;
            }

            return isProtectedAndSpecial;
        }

        #endregion
    }
}
