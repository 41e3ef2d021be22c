/*
 * This is the first page shown, and its timer button's click handler navigates the page's own
 * Frame to a new TimerPage.
 */
using Windows.UI.Xaml.Controls;

namespace CubeApp
{
    public sealed partial class MainPage : Page
    {
        public MainPage()
        {
            this.InitializeComponent();
        }

        private void timerButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            Frame.Navigate(typeof(TimerPage));
        }
    }
}
