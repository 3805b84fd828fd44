/*
 * Builds the page, gives the schedule view an empty appointment collection, then supplies two
 * recurring special slots, one for Saturdays and one for Sundays.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls.ScheduleView;

namespace SilverlightApplication16
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            // InitializeComponent creates scheduleView, so it must run before either source is
            // assigned.
            InitializeComponent();
            this.scheduleView.AppointmentsSource = new ObservableCollection<Appointment>();
            SetupSpecialSlots();
        }

        private void SetupSpecialSlots()
        {
            var slots = new ObservableCollection<Slot>();

            // Start and end span all of 1 January of the current year, 00:00:00 to 23:59:59, so
            // each occurrence covers a whole day; the weekly pattern with interval 1 repeats that
            // day on every matching weekday.
            DateTime start = new DateTime(DateTime.Today.Year, 1, 1, 0, 0, 0);
            DateTime end = new DateTime(DateTime.Today.Year, 1, 1, 23, 59, 59);

            slots.Add(new SaturdayOccurence
            {
                Start = start,
                End = end,
                IsReadOnly = false,
                RecurrencePattern = new RecurrencePattern(
                    null,
                    RecurrenceDays.Saturday,
                    RecurrenceFrequency.Weekly,
                    1,
                    null, null)
            });
            // Uses the same day range as the Saturday slot but is marked read-only, while
            // Saturdays stay editable.
            slots.Add(new SundayOccurence
            {
                Start = start,
                End = end,
                IsReadOnly = true,
                RecurrencePattern = new RecurrencePattern(
                    null,
                    RecurrenceDays.Sunday,
                    RecurrenceFrequency.Weekly,
                    1,
                    null, null)
            });

            this.scheduleView.SpecialSlotsSource = slots;
        }
    }
}
