using System.Windows.Forms;

using Torrimex.RemotingCommon;
using Xunit;

namespace Torrimex.OSD.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: thresholds, limits, navigation, countdown and start/stop.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void PressesExactlyAtAThresholdAreNeitherShortNorLong()
        {
            using (Osd osd = new Osd(false))
            {
                // A release after exactly 1000 ms opens no menu, so 1000 is not a short press.
                osd.Release(1000);
                Assert.Equal(OsdStates.NoOsd, osd.Form.OsdState);

                // A press held exactly 2000 ms brings up no countdown, so 2000 is not a long
                // press.
                osd.Press(5000, 2000);
                Assert.Equal(OsdStates.NoOsd, osd.Form.OsdState);

                // The wait spaces this release from the earlier power-key events, and the 999 ms
                // release then opens the adjustment menu as a short press.
                Osd.Pump(600);
                osd.Release(999);
                Assert.Equal(OsdStates.AdjustmentOsd, osd.Form.OsdState);

                osd.Press(5000, 2000);
                Assert.Equal(OsdStates.AdjustmentOsd, osd.Form.OsdState);

                // From the menu a long press shows the countdown of that press.
                osd.Press(7000, 2001);
                Assert.Equal(OsdStates.ShutdownOsd, osd.Form.OsdState);
                // Here 7000 ms until shutdown shows as 8 seconds, just as 1000 ms shows as 2 in
                // the countdown test.
                Assert.Equal("Hold Power Key to Shutdown in 8 Seconds.", osd["lblShutdown"].Text);
            }
        }

        [Fact]
        public void BacklightLevelsStopAt0And100()
        {
            using (Osd osd = new Osd(false))
            {
                osd.Release(200);

                // Fifty steps up would pass 100, so both the CIP config and the label stop at
                // 100%; 150 steps down then stop at 0%.
                osd.Rotate(50);
                Assert.Equal(100, osd.Cip.GetScreenBacklightLevelConfig());
                Assert.Equal("100%", osd["lblBrightnessStatus"].Text);

                osd.Rotate(-150);
                Assert.Equal(0, osd.Cip.GetScreenBacklightLevelConfig());
                Assert.Equal("0%", osd["lblBrightnessStatus"].Text);
            }
        }

        [Fact]
        public void NavigationSkipsTheRowsThatTouchReportingOffDisables()
        {
            using (Osd osd = new Osd(false))
            {
                osd.Release(200);
                // Two Down keys reach index 2, and Escape there changes which rows are reachable.
                osd.Key(Keys.Down, 2);
                osd.Key(Keys.Escape);

                osd.Key(Keys.Down);
                // From index 2, Down lands on 6 and Up returns to 2, so rows 3 to 5 are skipped
                // both ways.
                Assert.Equal(6, osd.Form.SelectedIndex);

                osd.Key(Keys.Up);
                Assert.Equal(2, osd.Form.SelectedIndex);
            }
        }

        [Fact]
        public void CountdownRoundsSecondsUpAndShutsDownUnder100Milliseconds()
        {
            using (Osd osd = new Osd(false))
            {
                osd.Press(1000, 2500);
                // Shown seconds round up: 1000 ms shows 2 and 100 ms shows 1, while 99 ms is below
                // the 100 ms limit and starts the shutdown.
                Assert.Equal("Hold Power Key to Shutdown in 2 Seconds.", osd["lblShutdown"].Text);

                osd.Press(100, 3400);
                Assert.Equal("Hold Power Key to Shutdown in 1 Seconds.", osd["lblShutdown"].Text);

                osd.Press(99, 3401);
                Assert.Equal("Shutting down...", osd["lblShutdown"].Text);

                // Once shutting down, a release no longer cancels.
                osd.Release(3500);
                Assert.Equal(OsdStates.ShutdownOsd, osd.Form.OsdState);
            }
        }

        [Fact]
        public void DroppedReleasesStillRestartTheDoublePressWindow()
        {
            using (Osd osd = new Osd(false))
            {
                // 300 ms apart: the third is 600 ms after the forwarded one, 300 ms after a dropped one.
                osd.Release(200);
                osd.Release(200);
                osd.Release(200);

                Assert.Equal(OsdStates.AdjustmentOsd, osd.Form.OsdState);
            }
        }

        [Fact]
        public void MenuShowsTheCipsKeyBeepOffAndLevelsAt0()
        {
            // Connecting is deferred so both levels are 0 in the CIP before Start, letting the
            // menu show them as 0%.
            using (Osd osd = new Osd(false, false))
            {
                osd.Cip.SetScreenBacklightLevel(0);
                osd.Cip.SetKeypadBacklightLevel(0);
                osd.Controller.CipController = osd.Cip;
                osd.Controller.Start();

                osd.Release(200);
                Assert.Equal("", osd["lblKeyBeepStatus"].Text);
                Assert.Equal("0%", osd["lblBrightnessStatus"].Text);
                Assert.Equal("0%", osd["lblKeypadBacklightStatus"].Text);
            }
        }

        [Fact]
        public void StartAndStopAreIdempotentAndStartNeedsACip()
        {
            using (Osd osd = new Osd(false, false))
            {
                osd.Controller.Stop();
                // Stop before any Start is allowed, and Start without a CIP throws and leaves the
                // controller stopped.
                Assert.Throws<SerializableException>(() => osd.Controller.Start());
                Assert.False(osd.Controller.IsRunning);

                osd.Controller.CipController = osd.Cip;
                osd.Controller.Start();
                osd.Controller.Start();
                // A second Start adds no second listener, and the two Stops leave none.
                Assert.Single(osd.Cip.Listeners);

                osd.Controller.Stop();
                osd.Controller.Stop();
                Assert.Empty(osd.Cip.Listeners);
            }
        }
    }
}
