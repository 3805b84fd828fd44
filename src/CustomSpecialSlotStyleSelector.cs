/*
 * Supplies weekend special slots for a Telerik schedule view and picks a Style for each slot by
 * its runtime type. SelectStyle maps each of the four Slot subclasses to its own style property
 * and passes anything else to the base selector. The subclasses differ only in type, and each
 * overrides Copy so that a copy keeps its type and therefore its style.
 */
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;

namespace SilverlightApplication16
{
    public class CustomSpecialSlotStyleSelector : ScheduleViewStyleSelector
    {
        public Style DefaultStyle { get; set; }
        public Style ReadOnlyStyle { get; set; }

        public Style SaturdayStyle { get; set; }
        public Style SundayStyle { get; set; }

        /// <summary>
        /// The four classes are unrelated siblings, so the order of these checks does not change
        /// the result; a style property left unset yields null for its type.
        /// </summary>
        public override Style SelectStyle(object item, DependencyObject container, ViewDefinitionBase activeViewDefinition)
        {
            if (item is DefaultOccurence)
                return this.DefaultStyle;
            else if (item is ReadOnlyOccurence)
                return this.ReadOnlyStyle;
            else if (item is SundayOccurence)
                return this.SundayStyle;
            else if (item is SaturdayOccurence)
                return this.SaturdayStyle;

            return base.SelectStyle(item, container, activeViewDefinition);
        }
    }
    public class DefaultOccurence : Slot
    {
        /// <summary>
        /// Returns the same subclass rather than a plain Slot, so the copy still matches its branch
        /// in SelectStyle; the pattern is copied as well, so one must already be set.
        /// </summary>
        public override Slot Copy()
        {
            return new DefaultOccurence()
            {
                Start = this.Start,
                End = this.End,
                IsReadOnly = this.IsReadOnly,
                RecurrencePattern = this.RecurrencePattern.Copy(),
            };
        }
    }
    public class ReadOnlyOccurence : Slot
    {
        /// <summary>
        /// Unlike the other three copies, this one sets IsReadOnly to true whatever the source
        /// held.
        /// </summary>
        public override Slot Copy()
        {
            return new ReadOnlyOccurence
            {
                Start = this.Start,
                End = this.End,
                IsReadOnly = true,
                RecurrencePattern = this.RecurrencePattern.Copy(),
            };
        }
    }

    public class SaturdayOccurence : Slot
    {
        public override Slot Copy()
        {
            return new SaturdayOccurence
            {
                Start = this.Start,
                End = this.End,
                IsReadOnly = this.IsReadOnly,
                RecurrencePattern = this.RecurrencePattern.Copy()
            };
        }
    }
    public class SundayOccurence : Slot
    {
        public override Slot Copy()
        {
            return new SundayOccurence
            {
                Start = this.Start,
                End = this.End,
                IsReadOnly = this.IsReadOnly,
                RecurrencePattern = this.RecurrencePattern.Copy()
            };
        }
    }
}
