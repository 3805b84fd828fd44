// A plain stand-in for Telerik's RadScheduleView, which no reachable registry serves: only the
// members this project calls, and a ToString that is the view's text for this week.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;

namespace Telerik.Windows.Controls
{
    public abstract class ViewDefinitionBase
    {
    }

    public abstract class ScheduleViewStyleSelector
    {
        public virtual Style SelectStyle(object item, DependencyObject container, ViewDefinitionBase activeViewDefinition)
        {
            return null;
        }
    }

    public class HighlightItem : Control
    {
    }

    public class RadScheduleView : Control
    {
        public IEnumerable AppointmentsSource { get; set; }
        public IEnumerable SpecialSlotsSource { get; set; }
        public ScheduleViewStyleSelector SpecialSlotStyleSelector { get; set; }

        /// <summary>
        /// The view's text: each special slot's occurrences this week, copied and styled.
        /// </summary>
        public override string ToString()
        {
            var text = new StringBuilder(this.AppointmentsSource.Cast<object>().Count() + " appointments");
            DateTime sunday = DateTime.Today.AddDays(-(int)DateTime.Today.DayOfWeek);
            foreach (Slot slot in this.SpecialSlotsSource)
            {
                for (DateTime day = sunday; day < sunday.AddDays(7); day = day.AddDays(1))
                {
                    // The real control draws its views, but this stub writes text instead. It
                    // keeps each day from this week's Sunday that is on or after the slot's start
                    // date and whose bit is set in the mask: Saturday is DayOfWeek 6, and 1 << 6 =
                    // 64 = RecurrenceDays.Saturday.
                    if (day < slot.Start.Date || ((int)slot.RecurrencePattern.DaysOfWeekMask & 1 << (int)day.DayOfWeek) == 0)
                    {
                        continue;
                    }
                    Slot occurrence = slot.Copy();
                    occurrence.Start = day + slot.Start.TimeOfDay;
                    occurrence.End = occurrence.Start + (slot.End - slot.Start);
                    Style style = this.SpecialSlotStyleSelector?.SelectStyle(occurrence, this, null);
                    text.AppendLine().AppendFormat(CultureInfo.InvariantCulture, "{0:ddd d MMM HH:mm}-{1:HH:mm}", occurrence.Start, occurrence.End);
                    text.Append(occurrence.IsReadOnly ? " read-only" : "");
                    foreach (Setter setter in style?.Setters ?? Enumerable.Empty<Setter>())
                    {
                        text.Append(" " + setter.Property + "=" + setter.Value);
                    }
                }
            }
            return text.ToString();
        }
    }
}

namespace Telerik.Windows.Controls.ScheduleView
{
    [Flags]
    public enum RecurrenceDays
    {
        Sunday = 1,
        Saturday = 64,
    }

    public enum RecurrenceFrequency
    {
        Weekly,
    }

    public class RecurrencePattern
    {
        public RecurrencePattern(int? dayOfMonth, RecurrenceDays daysOfWeekMask, RecurrenceFrequency frequency, int interval, int? monthOfYear, int? dayOrdinal)
        {
            // Telerik's pattern stores every argument as a property; this stub ignores all
            // arguments but the day mask.
            this.DaysOfWeekMask = daysOfWeekMask;
        }

        public RecurrenceDays DaysOfWeekMask { get; set; }

        public RecurrencePattern Copy()
        {
            return (RecurrencePattern)this.MemberwiseClone();
        }
    }

    public abstract class Slot
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool IsReadOnly { get; set; }
        public RecurrencePattern RecurrencePattern { get; set; }

        public abstract Slot Copy();
    }

    public class Appointment
    {
    }
}
