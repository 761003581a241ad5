/*
 * Query editor adapters that tie a query field's editor to a fixed set of object types, so the
 * picker offers only those kinds of object. Each class hands its QueryOperator and the allowed
 * types to one of three base adapters: GuidEditorAdapter, ObjectInQueryEditorAdapter or
 * AnyNameSelectionEditorAdapter. Most type sets come in both a Guid form and an ObjectInQuery form
 * with identical type arrays. Two Guid adapters also override AdjustEditControl to narrow the
 * picker further with a where clause on the selection control.
 */
namespace LanneDex.NextGen.Client.ClientComponents.Logs
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    using System;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponents.Query;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjects;

    public class PersonnelGuidEditorAdapter : GuidEditorAdapter
    {
        public PersonnelGuidEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(Personnel) })
        {
        }
    }

    public class PersonnelObjectEditorAdapter : ObjectInQueryEditorAdapter
    {
        public PersonnelObjectEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(Personnel) })
        {
        }
    }

    /// <summary>
    /// Accepts Personnel objects, like PersonnelGuidEditorAdapter, but narrows the choices to
    /// records that have a visit time.
    /// </summary>
    public class VisitorGuidEditorAdapter : GuidEditorAdapter
    {
        public VisitorGuidEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(Personnel) })
        {
        }

        public override void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
        {
            // The cast is taken before the base call; the base adjustment gets the control
            // unchanged either way, and a control of another type simply gets no filter.
            var objectSelectionControl = editControl as ObjectSelectionControl;

            base.AdjustEditControl(editControl, queryPropertyInfo);
            if (objectSelectionControl != null)
            {
                // Written after the base adjustment, so this clause is the last value set here and
                // limits the list to Personnel whose LastVisitTime is filled in.
                objectSelectionControl.WhereClause = "LastVisitTime is not null";
            }
        }
    }

    public class VisitObjectEditorAdapter : ObjectInQueryEditorAdapter
    {
        public VisitObjectEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(Visit) })
        {
        }
    }

    public class VisitGuidEditorAdapter : GuidEditorAdapter
    {
        public VisitGuidEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(Visit) })
        {
        }
    }

    public class DoorGuidEditorAdapter : GuidEditorAdapter
    {
        public DoorGuidEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(Door) })
        {
        }
    }

    public class DoorObjectEditorAdapter : ObjectInQueryEditorAdapter
    {
        public DoorObjectEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(Door) })
        {
        }
    }

    public class HAReaderGuidEditorAdapter : GuidEditorAdapter
    {
        /// <summary>
        /// Uses the iStarReader type; the HA restriction comes only from AdjustEditControl below.
        /// </summary>
        public HAReaderGuidEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(iStarReader) })
        {
        }

        public override void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
        {
            base.AdjustEditControl(editControl, queryPropertyInfo);

            var objectSelectionControl = editControl as ObjectSelectionControl;
            // The "?" is a positional placeholder filled from WhereArgs on the next line, keeping
            // the value out of the clause text.
            objectSelectionControl.WhereClause = "SupportHA = ?";
            // One argument to match the single placeholder, so only readers with SupportHA set to
            // true are listed.
            objectSelectionControl.WhereArgs = new object[] { true };
        }
    }

    public class iStarReaderObjectEditorAdapter : ObjectInQueryEditorAdapter
    {
        public iStarReaderObjectEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(iStarReader) })
        {
        }
    }

    /// <summary>
    /// Two types are allowed, so a station value may refer to either an AccessWorkstation or a
    /// Door.
    /// </summary>
    public class StationGuidEditorAdapter : GuidEditorAdapter
    {
        public StationGuidEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(LanneDex.CrossFire.Common.Objects.AccessWorkstation), typeof(Door) })
        {
        }
    }

    public class StationObjectEditorAdapter : ObjectInQueryEditorAdapter
    {
        public StationObjectEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(LanneDex.CrossFire.Common.Objects.AccessWorkstation), typeof(Door) })
        {
        }
    }

    public class AreaGuidEditorAdapter : GuidEditorAdapter
    {
        public AreaGuidEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(Area) })
        {
        }
    }

    public class AreaObjectEditorAdapter : ObjectInQueryEditorAdapter
    {
        public AreaObjectEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(Area) })
        {
        }
    }

    /// <summary>
    /// Picks an object by name rather than by Guid, using the base name-selection editor.
    /// </summary>
    public class AreaNameSelectionEditorAdapter : AnyNameSelectionEditorAdapter
    {
        public AreaNameSelectionEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator)
        {
            // Set after the base constructor has run, so it is the type this adapter ends up with.
            this.TargetType = typeof(Area);
        }
    }

    /// <summary>
    /// Accepts any of four types: Door, Elevator, Reader or Floor.
    /// </summary>
    public class CardApplicableGuidEditorAdapter : GuidEditorAdapter
    {
        public CardApplicableGuidEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(Door), typeof(Elevator), typeof(Reader), typeof(Floor) })
        {
        }
    }

    public class CardApplicableObjectEditorAdapter : ObjectInQueryEditorAdapter
    {
        public CardApplicableObjectEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(Door), typeof(Elevator), typeof(Reader), typeof(Floor) })
        {
        }
    }

    public class PersonnelNameEditorAdapter : AnyNameSelectionEditorAdapter
    {
        public PersonnelNameEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator)
        {
            this.TargetType = typeof(Personnel);
        }
    }

    public class StationNameEditorAdapter : AnyNameSelectionEditorAdapter
    {
        /// <summary>
        /// Unlike the other name adapters, it passes its types to the base constructor instead of
        /// setting TargetType, which allows two types, Door and AccessWorkstation.
        /// </summary>
        public StationNameEditorAdapter(QueryOperator currentOperator)
            : base(currentOperator, new Type[] { typeof(Door), typeof(LanneDex.CrossFire.Common.Objects.AccessWorkstation) })
        {
        }
    }
}
