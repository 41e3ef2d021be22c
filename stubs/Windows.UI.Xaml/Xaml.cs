// Stand-in for UWP's XAML framework: no window is drawn; Application.Start is a plain text host
// that prints the current page and clicks the button whose label is typed on standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace System.Runtime.InteropServices.WindowsRuntime
{
    // Only lets the app's using directive resolve; nothing in it is called.
    internal class Namespace
    {
    }
}

namespace Windows.ApplicationModel.Activation
{
    public sealed class LaunchActivatedEventArgs
    {
    }
}

namespace Windows.UI.Xaml.Navigation
{
    public sealed class NavigationEventArgs
    {
    }
}

namespace Windows.UI.Xaml
{
    public delegate void ApplicationInitializationCallback(object p);

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs
    {
    }

    public class FrameworkElement
    {
        public string Name { get; set; }
    }

    public class Application
    {
        static Application current;

        public Application()
        {
            current = this;
        }

        protected virtual void OnLaunched(LaunchActivatedEventArgs args)
        {
        }

        public static void Start(ApplicationInitializationCallback callback)
        {
            callback(null);
            current.OnLaunched(null);
            Print();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                CurrentPage().Elements.OfType<Button>().FirstOrDefault(b => line.Equals(b.Content))?.PerformClick();
                Print();
            }
        }

        static Page CurrentPage()
        {
            return (Page)((Frame)Window.Current.Content).Content;
        }

        static void Print()
        {
            foreach (FrameworkElement element in CurrentPage().Elements)
                Console.WriteLine(element is Button button ? "[" + button.Content + "]" : ((TextBlock)element).Text);
        }
    }

    public sealed class Window
    {
        // Clicks and ticks take this window's lock, so they run one at a time as on UWP's UI thread.
        public static Window Current { get; } = new Window();

        public FrameworkElement Content { get; set; }

        public void Activate()
        {
        }
    }

    public class DispatcherTimer
    {
        Timer timer;

        public TimeSpan Interval { get; set; }

        public event EventHandler<object> Tick;

        public void Start()
        {
            Timer started = null;
            started = new Timer(state =>
            {
                lock (Window.Current)
                {
                    // A tick already queued when Stop() ran finds its timer replaced and does nothing.
                    if (timer == started)
                        Tick?.Invoke(this, null);
                }
            }, null, Interval, Interval);
            timer = started;
        }

        public void Stop()
        {
            lock (Window.Current)
            {
                timer?.Dispose();
                timer = null;
            }
        }
    }
}

namespace Windows.UI.Xaml.Controls
{
    public class Page : FrameworkElement
    {
        // The named elements, in document order, as the generated InitializeComponent registers them.
        public List<FrameworkElement> Elements { get; } = new List<FrameworkElement>();

        public Frame Frame { get; internal set; }

        protected internal virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }
    }

    public class Frame : FrameworkElement
    {
        public object Content { get; private set; }

        public void Navigate(Type sourcePageType)
        {
            Page page = (Page)Activator.CreateInstance(sourcePageType);
            page.Frame = this;
            Content = page;
            page.OnNavigatedTo(new NavigationEventArgs());
        }
    }

    public class Button : FrameworkElement
    {
        public object Content { get; set; }

        public event RoutedEventHandler Click;

        public void PerformClick()
        {
            lock (Window.Current)
                Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }
}
