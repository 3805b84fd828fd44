using Telerik.Windows.Controls;

namespace SilverlightApplication16
{
    /// <summary>
    /// The named element of MainPage.xaml that the code uses, as the Silverlight build declares it.
    /// </summary>
    public partial class MainPage
    {
        internal RadScheduleView scheduleView;
    }
}
