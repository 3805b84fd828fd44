using System;
using System.IO;
using System.Windows;
using SilverlightApplication16;
using Telerik.Windows.Controls.ScheduleView;
using Xunit;

public class AppTests
{
    [Fact]
    public void StartShowsTheWeekendSlotsStyled()
    {
        // Tests the application through the stub host. One test captures standard output from Main
        // to check the weekend slots, and one captures standard error to check how an unhandled
        // error reaches the browser. A third checks each slot class's Copy and the style that the
        // selector picks for it.
        var output = new StringWriter();
        Console.SetOut(output);
        Application.Main();
        string[] lines = output.ToString().Split(Environment.NewLine);
        Assert.Equal("0 appointments", lines[0]);
        // Main writes the root visual's text. The expected lines are the Saturday slot with a
        // light blue background and the read-only Sunday slot with a light gray background, each
        // running from 00:00 to 23:59.
        Assert.Contains(lines, line => line.StartsWith("Sat ") && line.EndsWith(" 00:00-23:59 Background=LightBlue"));
        Assert.Contains(lines, line => line.StartsWith("Sun ") && line.EndsWith(" 00:00-23:59 read-only Background=LightGray"));
    }

    [Fact]
    public void UnhandledErrorIsReportedToTheBrowserEscaped()
    {
        var error = new StringWriter();
        Console.SetError(error);
        new App().Run(() => throw new Exception("a\\b \"c\"\r\nd\ne"));
        // The expected text shows the message's backslash doubled, its double quotes turned to
        // single quotes, and both \r\n and \n written as \n, all inside the JavaScript given to
        // Eval, which the stub writes to standard error.
        Assert.StartsWith(@"throw new Error(""Unhandled Error in Silverlight Application a\\b 'c'\nd\ne", error.ToString());
    }

    [Fact]
    public void EachSlotCopiesItselfAndGetsItsOwnStyle()
    {
        var selector = new CustomSpecialSlotStyleSelector { DefaultStyle = new Style(), ReadOnlyStyle = new Style(), SaturdayStyle = new Style(), SundayStyle = new Style() };
        Style[] styles = { selector.DefaultStyle, selector.ReadOnlyStyle, selector.SaturdayStyle, selector.SundayStyle };
        Slot[] slots = { new DefaultOccurence(), new ReadOnlyOccurence(), new SaturdayOccurence(), new SundayOccurence() };
        for (int i = 0; i < slots.Length; i++)
        {
            slots[i].RecurrencePattern = new RecurrencePattern(null, RecurrenceDays.Saturday, RecurrenceFrequency.Weekly, 1, null, null);
            Slot copy = slots[i].Copy();
            Assert.IsType(slots[i].GetType(), copy);
            Assert.Same(styles[i], selector.SelectStyle(copy, null, null));
            Assert.Equal(slots[i] is ReadOnlyOccurence, copy.IsReadOnly);
            // The copy must hold its own pattern object, so changing an occurrence's days leaves
            // the original slot's pattern alone.
            Assert.NotSame(slots[i].RecurrencePattern, copy.RecurrencePattern);
            Assert.Equal(RecurrenceDays.Saturday, copy.RecurrencePattern.DaysOfWeekMask);
        }
        Assert.Null(selector.SelectStyle(new object(), null, null));
    }
}
