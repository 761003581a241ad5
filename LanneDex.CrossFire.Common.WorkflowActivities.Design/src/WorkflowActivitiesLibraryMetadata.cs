/*
 * Registers designer metadata for each activity whose designer class carries
 * CrossFireActivityDesignerAttribute, and supplies icon and type-filter helpers the designers
 * call. RegisterAll gets the attributed designer types from TypeManager, adds for each activity a
 * designer, a resource description and a toolbox bitmap, lets the designer add its own attributes
 * through an optional static RegisterMetadata, then publishes the table to MetadataStore. A static
 * flag turns later calls, through Register or directly, into no-ops.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Activities.Presentation;
using System.Activities.Presentation.Metadata;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Media;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Workflow;
using System.Diagnostics;
using LanneDex.CrossFire.Common.WorkflowActivities.Design.Properties;

namespace LanneDex.CrossFire.Common.WorkflowActivities.Design
{
    public sealed class WorkflowActivitiesLibraryMetadata : IRegisterMetadata
    {
        /// <summary>
        /// Set only after the table has been added; an exception before that leaves it false, so a
        /// later call runs the whole registration again.
        /// </summary>
        static bool _registered = false;

        public void Register()
        {
            RegisterAll();
        }

        public static void RegisterAll()
        {
            if (!_registered)
            {
                AttributeTableBuilder builder = new AttributeTableBuilder();
                var designerAttributedTypes = TypeManager.Instance.FindTypesByAttribute(typeof(CrossFireActivityDesignerAttribute));

                foreach (Type designerType in designerAttributedTypes)
                {
                    var attribute = (CrossFireActivityDesignerAttribute)designerType.GetCustomAttributes(typeof(CrossFireActivityDesignerAttribute), false)[0];
                    // Both helpers trace and return null instead of throwing when a resource
                    // cannot be read.
                    Image toolboxIcon = GetImage(designerType, attribute.ToolboxIconResourceName);
                    string description = GetString(designerType, attribute.ActivityDescriptionResourceName);

                    var toolboxIconAttribute = CreateToolboxBitmapAttribute(toolboxIcon);

                    builder.AddCustomAttributes(
                        attribute.ActivityType,
                        new Attribute[]
                        {
                            new DesignerAttribute(designerType),
                            new DescriptionAttribute(description),
                            toolboxIconAttribute
                        });

                    // Optional hook: a public static RegisterMetadata(AttributeTableBuilder) on
                    // the designer, like the find and set-property designers declare, receives
                    // this same builder so its attributes land in the same table.
                    var m = designerType.GetMethod("RegisterMetadata", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
                    if (null != m)
                    {
                        m.Invoke(null, new object[] { builder });
                    }
                }



                MetadataStore.AddAttributeTable(builder.CreateTable());
                _registered = true;
            }
        }

        private static ToolboxBitmapAttribute CreateToolboxBitmapAttribute(System.Drawing.Image icon)
        {
            // ToolboxBitmapAttribute has no public constructor taking Image objects, so its
            // non-public two-image constructor is invoked by reflection, passing the same icon as
            // both images.
            return (ToolboxBitmapAttribute)typeof(ToolboxBitmapAttribute).GetConstructor(
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                null,
                new Type[2] { typeof(Image), typeof(Image) },
                null).Invoke(new object[2] { icon, icon });
        }

        static string GetString(Type classType, string resourceName)
        {
            string retVal = null;
            try
            {
                // Example: a designer in namespace N reads the resource N.Properties.Resources
                // from its own assembly; a missing key gives null, a missing resource set is
                // caught and traced.
                string resourceNamespace = String.Format("{0}.Properties.Resources", classType.Namespace);
                System.Reflection.Assembly assy = classType.Assembly;
                var resourceManager = new System.Resources.ResourceManager(resourceNamespace, assy);
                retVal = resourceManager.GetString(resourceName);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Could not get string {0} from type {1}:  {2}", resourceName, classType.FullName, ex.ToString()));
            }
            return retVal;
        }

        static System.Drawing.Image GetImage(Type classType, string imageName)
        {
            System.Drawing.Image retVal = null;
            try
            {
                string resourceName = String.Format("{0}.{1}", classType.Namespace, imageName);
                Stream imageStream = classType.Assembly.GetManifestResourceStream(resourceName);
                // The WPF decode result is discarded; the stream is rewound because that read
                // moved its position, and GDI+ then loads the image from the start. A missing
                // resource yields a null stream and lands in the catch.
                System.Windows.Media.Imaging.BitmapFrame.Create(imageStream);
                imageStream.Seek(0, SeekOrigin.Begin);
                retVal = System.Drawing.Image.FromStream(imageStream);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Could not get image {0} from type {1}:  {2}", imageName, classType.FullName, ex.ToString()));
            }
            return retVal;
        }

        public static DrawingBrush CreateActivityIcon(
            ActivityDesigner designer, string iconName)
        {
            Type alpha = designer.GetType();
            // This overload prefixes the name with the type's namespace, so the short name from
            // the attribute is enough.
            using (var source = alpha.Module.Assembly.GetManifestResourceStream(alpha, iconName))
            {
                System.Windows.Media.Imaging.BitmapFrame decoder = System.Windows.Media.Imaging.BitmapFrame.Create(source);
                // The brush draws the decoded image scaled into a 16 by 16 rectangle.
                return new DrawingBrush
                {
                    Drawing = new ImageDrawing
                    {
                        Rect = new Rect(0, 0, 16, 16),
                        ImageSource = decoder,
                    }
                };
            }
        }

        /// <summary>
        /// True only for a non-null type assignable to T, meaning T itself or a subclass; for
        /// example DataServiceObject passes and string fails.
        /// </summary>
        public static bool ObjectTypeFilter<T>(Type typeToValidate)
        {
            if (typeToValidate == null)
            {
                return false;
            }

            if (typeof(T).IsAssignableFrom(typeToValidate))
            {
                return true;
            }

            return false;
        }
    }
}
