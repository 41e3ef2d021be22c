/*
 * Main gives Application.Start a callback that builds App; OnLaunched then sets a fresh Frame as
 * the window content and navigates it to MainPage.
 */
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace CubeApp
{
    sealed class App : Application
    {
        static void Main(string[] args)
        {
            Application.Start((p) => new App());
        }

        protected override void OnLaunched(LaunchActivatedEventArgs args)
        {
            Frame rootFrame = new Frame();
            Window.Current.Content = rootFrame;
            rootFrame.Navigate(typeof(MainPage));
            Window.Current.Activate();
        }
    }
}
