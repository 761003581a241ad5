using System;
using System.Globalization;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Diagnostics;

namespace LanneDex.CrossFire.Tools.ResEditor
{
    // Name creation is the service that takes a data type
    // and generates a new object identifier for an instance of that type.
    // The returned identifier must be unique
    // within the container.
    public class NameCreationService : INameCreationService
    {
        
        public NameCreationService()
        {

        }

        /// <summary>
        /// The explicit interface member forwards to the static helper, so subclasses can reuse the
        /// naming rule.
        /// </summary>
        string INameCreationService.CreateName(IContainer container,
            Type dataType)
        {
            return CreateName(container, dataType);
        }

        // Create a unique name for the 
        // instance of the given type dataType within the container. The
        // name is derived from the data type of the instance.
        protected static string CreateName(IContainer container, MemberInfo dataType)
        {

            // Make sure the container is not set to null!
            if (container == null)
            {
                return null;
            }

            // Make sure you handled if the dataType is null!
            if (dataType==null)
            {
                return null;
            }

            // Get a collection of components of the type specified
            ComponentCollection storedComponents = container.Components;

            // Only suffixes that parse as integers count toward minNumber and maxNumber.
            int minNumber=int.MaxValue; // Holds the minimum
                                   // unique number appendage starts at 1
            int maxNumber=int.MinValue; // Holds the maximum number appendage;
            int counter = 0; // Number of components found with the same name
            
            // Loop thru existing comps of same type to figure out if the
            // name exists in the current collection
            for (int i=0; i<storedComponents.Count; i++)
            {
                // Get the component
                Component comp = storedComponents[i] as Component;
                // Check if this is of the same type
                if (comp.GetType() == dataType)
                {
                    counter++; // Entering this means there's an
                              // instance of the doc type already
                    string siteName = comp.Site.Name;

                    // StartsWith without a comparison argument is culture-sensitive.
                    if (siteName.StartsWith(dataType.Name))
                    {

                        // Check for intermediate unused number
                        try
                        {

                            // Extract the number appended to the component
                            int componentNumber = int.Parse(siteName.Substring(
                                dataType.Name.Length), CultureInfo.InvariantCulture);

                            // Keep track of the minimum number
                            if (componentNumber < minNumber)
                            {
                                minNumber = componentNumber;
                            }

                            // Keep track of the maximum number
                            if (componentNumber > maxNumber)
                            {
                                maxNumber = componentNumber;
                            }

                        }
                        // Handle the case where dataType.Name is followed by
                        // error characters that cannot be converted to ints
                        catch(ArgumentException ex)
                        {
                            // Names with a non-numeric suffix are logged and skipped, but they
                            // still count as instances.
                            Trace.WriteLine(ex.ToString());

                        }
                        catch(FormatException ex)
                        {
                            Trace.WriteLine(ex.ToString());

                        }

                    }
                }
            }

            // If no existing instances of the type with a numeric suffix are found in the container,
            // simply return the type name followed by 1. 
            if (counter==0 || minNumber == int.MaxValue)
            {
                // For example, the first Button gets "Button1".
                return dataType.Name + "1";
            }
                // If there's a number missing from the sequence, use that.
            else if (minNumber > 1)
            {

                // Fills only the gap below the lowest number. With Button3 and Button4 present,
                // this gives "Button2". Gaps between numbers are not searched.
                int i = minNumber - 1;
                return dataType.Name +
                    i.ToString(CultureInfo.InvariantCulture);

            }
                // Otherwise, use the top number in the series.
            else
            {

                // With Button1 and Button3 present, the minimum is 1, so the result is "Button4"
                // and the gap at 2 stays unused.
                int j = maxNumber + 1;
                return dataType.Name +
                    j.ToString(CultureInfo.InvariantCulture);

            }

        }

        bool INameCreationService.IsValidName(string name)
        {
            // The name is not passed on, so the result never depends on it.
            return IsValidName();
        }

        // This is part of the name validation service.
        // This implementation always returns true.
        protected static bool IsValidName()
        {
            return true;
        }

        void INameCreationService.ValidateName(string name)
        {
            ValidateName();
        }

        // This is part of the name validation service.
        // This implementation has nothing to do.
        protected static void ValidateName()
        {

        }

    }

}
