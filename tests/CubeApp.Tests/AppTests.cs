/*
 * Runs the app through its entry point with typed button labels on standard input, then finds the
 * shown page through Window.Current's frame to read or click its elements by Name. Each Start
 * builds a fresh App and frame.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Xunit;

namespace CubeApp.Tests
{
    public class AppTests
    {
        /// <summary>
        /// There are eighteen legal moves: each face plain, primed and doubled, e.g. F, F' and F2.
        /// </summary>
        static readonly string[] moves = "F B U D R L".Split(' ').SelectMany(face => new[] { face, face + "'", face + "2" }).ToArray();

        /// <summary>
        /// The entry point's input loop ends when the reader runs out of text, so every typed label
        /// has been clicked before the captured output is returned.
        /// </summary>
        static string Start(string typed)
        {
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(typed));
            Console.SetOut(output);
            typeof(MainPage).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            return output.ToString();
        }

        static Page Shown()
        {
            return (Page)((Frame)Window.Current.Content).Content;
        }

        static void Click(string name)
        {
            // Single demands exactly one button with that Name.
            Shown().Elements.OfType<Button>().Single(b => b.Name == name).PerformClick();
        }

        static string Text(string name)
        {
            return Shown().Elements.OfType<TextBlock>().Single(t => t.Name == name).Text;
        }

        static string[] Scramble()
        {
            string[] scramble = Text("scrambleBox").Split(' ', StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(20, scramble.Length);
            // Each move from the second on is paired with scramble[i], its predecessor, so
            // neighbouring moves never turn the same face.
            Assert.All(scramble.Skip(1), (move, i) => Assert.NotEqual(scramble[i][0], move[0]));
            Assert.All(scramble, move => Assert.Contains(move, moves));
            return scramble;
        }

        [Fact]
        public void StartShowsMainPage()
        {
            // Empty input ends the loop at once, leaving only the first printout of MainPage.
            Assert.Equal("[Timer]", Start("").Trim());
            Assert.IsType<MainPage>(Shown());
        }

        [Fact]
        public void TimerOpensTimerPageWithScramble()
        {
            Start("Timer\n");
            Assert.IsType<TimerPage>(Shown());
            Scramble();
        }

        [Fact]
        public void NewScrambleChangesScramble()
        {
            Start("Timer\n");
            string[] first = Scramble();
            Click("scrambleBtn");
            Assert.NotEqual(first, Scramble());
        }

        [Fact]
        public void StartCountsSecondsAndIgnoresSecondStart()
        {
            Start("Timer\nStart\n");
            Thread.Sleep(2500);
            Assert.InRange(int.Parse(Text("timerText")), 1, 3);
            Click("timerStart");
            Assert.NotEqual("0", Text("timerText"));
        }

        [Fact]
        public void StopListsLastTenTimesNewestFirst()
        {
            Start("Timer\nStart\nStop\nStart\n");
            Thread.Sleep(1500);
            Click("timerStop");
            Assert.StartsWith("1\r\n", Text("prevTimes"));
            for (int i = 0; i < 9; i++)
            {
                Click("timerStart");
                Click("timerStop");
            }
            // With the time from the typed Stop, the list holds eleven entries by now, so the
            // oldest 0 is dropped and the one-second time sits last.
            Assert.Equal("0 0 0 0 0 0 0 0 0 1", Text("prevTimes").Trim().Replace("\r\n", " "));
        }

        [Fact]
        public void BackReturnsToMainPage()
        {
            Start("Timer\nBack\n");
            Assert.IsType<MainPage>(Shown());
        }
    }
}
