using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    /// <summary>
    /// Service which creates names for controls.
    /// </summary>
    class NameCreationService : INameCreationService
    {
        /// <summary>
        /// Creates unique names for controls.
        /// </summary>
        /// <param name="container">Container which contains controls.</param>
        /// <param name="dataType">Type of data to be contained in component.</param>
        /// <returns>Unique name for control in the container.</returns>
        public string CreateName(IContainer container, System.Type dataType)
        {
            int suffixNumber = 1;
            // A non-empty PreferredName replaces the generated "auto" + type name + "1" form. For
            // example, for a type named Label the first name is "autoLabel1".
            string name = string.IsNullOrEmpty(NameCreationService.PreferredName) ? "auto" + dataType.Name + suffixNumber : NameCreationService.PreferredName;
            string resultName = name;

            if (container != null)
            {
                bool uniqueName = false;

                // The scan starts over after every collision, so the result differs from every
                // name already in the container. Expect this to take quadratic time when many
                // names share a base.
                while (!uniqueName)
                {
                    uniqueName = true;
                    for (int i = 0; i < container.Components.Count; i++)
                    {
                        if (container.Components[i].Site.Name.Equals(resultName))
                        {
                            uniqueName = false;
                            suffixNumber++;
                            // The counter is appended to the base name. For the generated form the
                            // base already ends in "1", so the second name is "autoLabel12" rather
                            // than "autoLabel2". A PreferredName of "Field" gives "Field", then
                            // "Field2", then "Field3".
                            resultName = name + suffixNumber;
                            break;
                        }
                    }
                }
            }

            return resultName;
        }

        /// <summary>
        /// This method validate name.
        /// </summary>
        /// <param name="name">Name</param>
        /// <returns>True if name is valid.</returns>
        public bool IsValidName(string name)
        {
            return Validation.IsControlNameValid(name);
        }

        /// <summary>
        /// If name is not valid exception will be thrown.
        /// </summary>
        /// <param name="name">Name</param>
        public void ValidateName(string name)
        {
            if (!Validation.IsControlNameValid(name))
            {
                throw new System.Exception("The name '" + name + "' is not a valid identifier.");
            }
        }

        /// <summary>
        /// Static field shared by every instance. It stays in effect until it is reset to empty.
        /// </summary>
        internal static string PreferredName = "";
    }
}
