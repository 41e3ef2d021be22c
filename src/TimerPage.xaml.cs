/*
 * Runs a puzzle-cube timing page: it shows a random 20-move scramble when the page opens or the
 * scramble button is clicked, and counts whole seconds between the start and stop clicks. The tick
 * handler and the click handlers share the time counter, the started flag and the recorded times
 * list. Start resets the count only when no run is active. Stop records the number currently shown
 * in timerText rather than the counter, then lists the latest ten records, newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace CubeApp
{
    public sealed partial class TimerPage : Page
    {
        /// <summary>
        /// Seconds elapsed in the current run, raised once per tick.
        /// </summary>
        int time;
        Random rand;
        /// <summary>
        /// Keeps repeated start clicks from resetting a run that is already going.
        /// </summary>
        bool timerStarted;
        public Windows.UI.Xaml.DispatcherTimer timer;
        /// <summary>
        /// Every recorded time in seconds, oldest first, kept for the page's lifetime.
        /// </summary>
        List<int> times;
        
        public TimerPage()
        {
            this.InitializeComponent();
            time = 0;
            rand = new Random();
            timerStarted = false;
            times = new List<int>();
            timer = new Windows.UI.Xaml.DispatcherTimer();
            timer.Tick += timer_Tick;
            // A one-second interval, so displayed times are whole seconds only.
            timer.Interval = new TimeSpan(0, 0, 0, 1);
            prevTimes.Text = "";
        }

        private void timer_Tick(object sender, Object e)
        {
            time++;
            timerText.Text = time.ToString();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            newScramble();
        }

        private void GoBack(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Stops the ticks so the counter does not keep running after leaving the page.
            timer.Stop();
            Frame.Navigate(typeof(MainPage));
        }

        private void newScramble()
        {
            String scramble = "";
            int scrambleCounter = 0;
            // -10 gives (lastOne - 1) / 3 == -3, which matches no face group 0 to 5, so the first
            // draw is always counted.
            int lastOne = -10;
            while (scrambleCounter < 20)
            {
                // Values 1 to 18 form six faces of three: within a group, the first is the plain
                // turn, the second the prime turn and the third the double turn. For example, 8
                // gives (8 - 1) / 3 = 2, the U group, and is U'.
                int num = rand.Next(1, 19);
                if ((num - 1) / 3 != (lastOne - 1) / 3)     //Tests if the move would turn the last one's face. i.e. U U', L2 L 
                {
                    if (num != (lastOne - 1))
                    {
                        if (num == 2) scramble += "F' ";
                        if (num == 5) scramble += "B' ";
                        if (num == 8) scramble += "U' ";
                        if (num == 11) scramble += "D' ";
                        if (num == 14) scramble += "R' ";
                        if (num == 17) scramble += "L' ";
                        lastOne = num;
                    }
                    if (num != (lastOne + 1))
                    {
                        if (num == 1) scramble += "F ";
                        if (num == 4) scramble += "B ";
                        if (num == 10) scramble += "D ";
                        if (num == 16) scramble += "L ";
                        if (num == 7) scramble += "U ";
                        if (num == 13) scramble += "R ";
                        lastOne = num;
                    }
                    if (num != (lastOne - 1))
                    {
                        if (num != (lastOne - 2))
                        { 
                            if (num == 3) scramble += "F2 ";
                            if (num == 6) scramble += "B2 ";
                            if (num == 9) scramble += "U2 ";
                            if (num == 12) scramble += "D2 ";
                            if (num == 15) scramble += "R2 ";
                            if (num == 18) scramble += "L2 ";
                            lastOne = num;
                        }
                    }
                    // Only counts draws on another face than lastOne; a same-face draw is redrawn.
                    scrambleCounter++;
                }
            }

            scrambleBox.Text = scramble;
        }
        private void scrambleBtn_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            newScramble();
        }

        private void timerStart_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            if (timerStarted == false)
            {
                timerStarted = true;
                time = 0;
                timerText.Text = "0";
                timer.Start();
            }
        }

        private void timerStop_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            timerStarted = false;
            timer.Stop();
            // Parses the shown text, so stopping without a run records the last displayed value
            // again.
            times.Add(int.Parse(timerText.Text));

            prevTimes.Text = "";
            // With 12 records, the loop runs from index 11 down to 2, which lists ten times with
            // the newest at the top.
            if (times.Count < 10)
                for (int i = times.Count -1 ; i >= 0; i--)
                    prevTimes.Text += times[i] + "\r\n" ;
            else
                for (int i = times.Count - 1; i >= times.Count - 10; i--)
                    prevTimes.Text += times[i] + "\r\n";
        }


    }
}
