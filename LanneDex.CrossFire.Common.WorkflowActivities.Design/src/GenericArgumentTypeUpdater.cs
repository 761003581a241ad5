/*
 * Gives generic activities in the workflow designer a browsable attached property that shows and
 * changes their first generic type argument. Attach must run for each model item, but it adds the
 * property at most once per item type and per AttachedPropertiesService. The per-service set of
 * types lives in a ConditionalWeakTable, so it does not keep a designer's service alive. Reading
 * the property gives the item's first generic argument. Setting it calls UpdateTypeArgument, which
 * builds the same generic definition over the new type and morphs the old model item into a new
 * item of that type.
 */
using System;
using System.Activities.Presentation;
using System.Activities.Presentation.Model;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace LanneDex.CrossFire.Common.WorkflowActivities.Design
{
    /// <summary>
    /// Gives a generic activity on the designer canvas a "TypeArgument" property: setting it replaces
    /// the activity with the same activity closed over the new type, its properties carried over.
    /// </summary>
    public static class GenericArgumentTypeUpdater
    {
        private const string TypeArgumentPropertyName = "TypeArgument";

        // the item types already given the property, per designer's attached properties service
        private static readonly ConditionalWeakTable<AttachedPropertiesService, HashSet<Type>> _attached =
            new ConditionalWeakTable<AttachedPropertiesService, HashSet<Type>>();

        /// <summary>
        /// Returns without effect for a null item, a non-generic item, or an editing context that
        /// has no AttachedPropertiesService.
        /// </summary>
        public static void Attach(ModelItem modelItem)
        {
            if (modelItem == null || !modelItem.ItemType.IsGenericType)
                return;
            EditingContext context = modelItem.GetEditingContext();
            AttachedPropertiesService service = context == null ? null : context.Services.GetService<AttachedPropertiesService>();
            if (service == null)
                return;

            Type itemType = modelItem.ItemType;
            // GetOrCreateValue gives each service its own set, so a second designer with its own
            // service gets the property added again.
            HashSet<Type> types = _attached.GetOrCreateValue(service);
            // Add returns false for a closed type already handled: two Foo<int> items add the
            // property once, while a Foo<string> item adds it again as a different owner type.
            lock (types)
                if (!types.Add(itemType))
                    return;

            // Getter and setter both use generic argument index 0, so on a type with several
            // arguments only the first can be shown or changed.
            service.AddProperty(new AttachedProperty<Type>
            {
                Name = TypeArgumentPropertyName,
                OwnerType = itemType,
                IsBrowsable = true,
                Getter = item => item.ItemType.GetGenericArguments()[0],
                Setter = (item, type) => UpdateTypeArgument(item, type)
            });
        }

        private static void UpdateTypeArgument(ModelItem modelItem, Type newTypeArgument)
        {
            // A null or unchanged type is ignored, so picking the current type again does not
            // replace the activity.
            if (newTypeArgument == null || newTypeArgument == modelItem.ItemType.GetGenericArguments()[0])
                return;
            // For example, Foo<int> set to string gives Foo<string>; Activator.CreateInstance
            // throws if that type has no public parameterless constructor.
            Type newType = modelItem.ItemType.GetGenericTypeDefinition().MakeGenericType(newTypeArgument);
            ModelItem newItem = ModelFactory.CreateItem(modelItem.GetEditingContext(), Activator.CreateInstance(newType));
            MorphHelper.MorphObject(modelItem, newItem);
            MorphHelper.MorphProperties(modelItem, newItem);
        }
    }
}
