/*
 * Drives each job of the OSD through an Osd helper that exposes the form, its controller and a CIP
 * controller whose values the tests read and set. Power-key reports, keys and rotary steps go in
 * through the helper, and the assertions read the form's state, its named controls, the CIP values
 * and the trace that the Elo interface writes on every set. Menu rows are reached by counting Down
 * or Up presses from the row selected on opening. Short presses are spaced by pumping 600 ms,
 * since a release right after another is dropped. Two tests run OSD.exe, CipStandIn.exe and
 * EloVA.exe as separate mono processes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Torrimex.Cip.RemotingInterfaces;
using Xunit;

namespace Torrimex.OSD.Tests
{
    /// <summary>
    /// One test for each job that the OSD offers, through the OSD as the program joins it.
    /// </summary>
    public class JobTests
    {
        // Rows of the full menu (IsBlackBoxPC false).
        private const int TouchScreenRow = 2;
        private const int TouchBeepRow = 5;
        private const int KeyBeepRow = 6;

        [Fact]
        public void StartsHiddenAndPublishesTheControllerForTheCip()
        {
            // The false second argument leaves the controller unconnected, as Program.CreateOsd
            // returns it. The handle must exist while the form stays hidden in NoOsd, because the
            // controller invokes onto it.
            using (Osd osd = new Osd(true, false))
            {
                Assert.True(osd.Form.IsHandleCreated);
                Assert.False(osd.Form.Visible);
                Assert.Equal(OsdStates.NoOsd, osd.Form.OsdState);
            }

            // Started as the README starts them: OSD.exe, then the CIP stand-in that connects to it.
            StringBuilder osdOutput = new StringBuilder();
            // OSD.exe has to print that it is instantiating the controller before the CIP starts,
            // so that the CIP's Activator.GetObject reaches a marshalled object.
            using (Process osdProcess = StartMono("OSD.exe", osdOutput))
            {
                try
                {
                    WaitForText(osdOutput, "Instantiating OsdController");
                    StringBuilder cipOutput = new StringBuilder();
                    using (Process cipProcess = StartMono("CipStandIn.exe", cipOutput))
                    {
                        // The CIP's Main has already called Start on the OSD, so "OSD running
                        // True" proves that the call crossed the process boundary.
                        cipProcess.StandardInput.WriteLine("state");
                        WaitForText(cipOutput, "OSD running True");
                        // quit stops the OSD before the CIP exits.
                        cipProcess.StandardInput.WriteLine("quit");
                        cipProcess.WaitForExit();
                    }
                    WaitForText(osdOutput, "Started OsdController");
                }
                finally
                {
                    // Killed in finally, because Application.Run without a form never returns on
                    // its own.
                    osdProcess.Kill();
                }
            }
        }

        [Fact]
        public void CipConnectsStartsAndStops()
        {
            using (Osd osd = new Osd(false, false))
            {
                // The mask is set before Start, so KeyBeepEnabled being true afterwards shows that
                // Start reads the mask from the CIP.
                osd.Cip.SetKeyBeepMask(Enumerable.Range(0, 4).Select(i => Enumerable.Repeat(KeyBeepType.KeyPress, 4).ToArray()).ToArray());

                osd.Controller.CipController = osd.Cip;
                osd.Controller.Start();

                Assert.True(osd.Controller.IsRunning);
                // Exactly one listener, the controller itself, so Start registers once.
                Assert.Equal(new IControlMessageListener[] { osd.Controller }, osd.Cip.Listeners);
                // The CIP's touch screen flag starts false, so true here means Start turned it on
                // and also pushed beep and touch reporting to the driver.
                Assert.True(osd.Cip.GetTouchScreenEnabled());
                Assert.Contains("EloSetBeep screen 0: BeepFlag=True", osd.TraceText);
                Assert.Contains("EloSetTouchReportingState screen 0: True", osd.TraceText);
                // The CIP's initial levels, 80 and 60, appear as percentages.
                Assert.Equal("80%", osd["lblBrightnessStatus"].Text);
                Assert.Equal("60%", osd["lblKeypadBacklightStatus"].Text);
                Assert.True(osd.Form.KeyBeepEnabled);

                osd.Controller.Stop();
                Assert.False(osd.Controller.IsRunning);
                Assert.Empty(osd.Cip.Listeners);

                osd.Controller.Start();
                // Dispose after a Start unregisters the listener just as Stop does.
                osd.Controller.Dispose();
                Assert.False(osd.Controller.IsRunning);
                Assert.Empty(osd.Cip.Listeners);
            }
        }

        [Fact]
        public void ShortPressOpensTheMenuWithTheCipValues()
        {
            using (Osd osd = new Osd(false))
            {
                // Set before the short press, so the labels show that the menu reads the levels
                // each time it opens.
                osd.Cip.SetScreenBacklightLevel(30);
                osd.Cip.SetKeypadBacklightLevel(40);

                osd.Release(200);

                Assert.Equal(OsdStates.AdjustmentOsd, osd.Form.OsdState);
                Assert.True(osd.Form.Visible);
                Assert.Equal("30%", osd["lblBrightnessStatus"].Text);
                Assert.Equal("40%", osd["lblKeypadBacklightStatus"].Text);
                Assert.Equal(0, osd.Form.SelectedIndex);
            }
        }

        [Fact]
        public void UpAndDownMoveTheOrangeSelectionAndTheBacklightBar()
        {
            using (Osd osd = new Osd(false))
            {
                osd.Release(200);
                // Only the selected backlight row shows its bar, and row 0 is screen brightness in
                // the full menu.
                Assert.True(osd["pnlBrightnessProgressBar"].Visible);

                osd.Key(Keys.Down);
                Assert.Equal(1, osd.Form.SelectedIndex);
                Assert.Equal(Color.Orange, osd["lblKeypadBacklight"].BackColor);
                Assert.Equal(Color.Orange, osd["lblKeypadBacklightStatus"].BackColor);
                Assert.NotEqual(Color.Orange, osd["lblBrightness"].BackColor);
                Assert.True(osd["pnlKeypadBacklightProgressBar"].Visible);
                // Both the name and the status label turn orange, and the bar follows the
                // selection.
                Assert.False(osd["pnlBrightnessProgressBar"].Visible);

                osd.Key(Keys.Down);
                Assert.False(osd["pnlKeypadBacklightProgressBar"].Visible);

                // Three Ups from row 2 go 1, 0, then wrap to 7, the Exit row.
                osd.Key(Keys.Up, 3);
                Assert.Equal(7, osd.Form.SelectedIndex);
                Assert.Equal(Color.Orange, osd["lblExit"].BackColor);
            }
        }

        [Fact]
        public void RotaryAdjustsTheBacklights()
        {
            using (Osd osd = new Osd(false))
            {
                osd.Release(200);

                // Two steps up take the screen level from 80 to 82, and the CIP, the label and the
                // bar all agree.
                osd.Rotate(2);
                Assert.Equal(82, osd.Cip.GetScreenBacklightLevelConfig());
                Assert.Equal("82%", osd["lblBrightnessStatus"].Text);
                Assert.Equal(82, ((ProgressBar)osd["prgBrightness"]).Value);

                osd.Key(Keys.Down);
                // On the keypad row one step down takes 60 to 59.
                osd.Rotate(-1);
                Assert.Equal(59, osd.Cip.GetKeypadBacklightLevelConfig());
                Assert.Equal("59%", osd["lblKeypadBacklightStatus"].Text);
                Assert.Equal(59, ((ProgressBar)osd["prgKeypadBacklight"]).Value);
            }
        }

        [Fact]
        public void KeyPressBeepSendsTheMask()
        {
            using (Osd osd = new Osd(false))
            {
                osd.Release(200);
                osd.Key(Keys.Down, KeyBeepRow);

                // Return sets KeyPress for every key except [1][3], which gets Notification.
                osd.Key(Keys.Return);
                KeyBeepType[][] mask = osd.Cip.GetKeyBeepMaskConfig();
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        Assert.Equal(i == 1 && j == 3 ? KeyBeepType.Notification : KeyBeepType.KeyPress, mask[i][j]);
                    }
                }
                Assert.Equal("a", osd["lblKeyBeepStatus"].Text);

                osd.Key(Keys.Escape);
                // Escape sets every entry to None and clears the status text.
                Assert.All(osd.Cip.GetKeyBeepMaskConfig().SelectMany(row => row), type => Assert.Equal(KeyBeepType.None, type));
                Assert.Equal("", osd["lblKeyBeepStatus"].Text);
            }
        }

        [Fact]
        public void TouchScreenOnOffSetsReportingAndTheTouchRows()
        {
            using (Osd osd = new Osd(false))
            {
                osd.Release(200);
                osd.Key(Keys.Down, TouchScreenRow);

                // Escape turns the touch screen off. EndsWith on the trimmed trace checks that
                // this was the driver's last write.
                osd.Key(Keys.Escape);
                Assert.EndsWith("EloSetTouchReportingState screen 0: False", osd.TraceText.Trim());
                Assert.Equal("", osd["lblTouchScreenStatus"].Text);
                Assert.False(osd["lblCalibrateTouchScreen"].Visible);
                Assert.False(osd["lblResetTouchScreenCalibration"].Visible);
                // With touch off, the calibrate, reset calibration and touch beep rows are hidden.
                Assert.False(osd["lblTouchBeep"].Visible);

                // Return turns the touch screen on again and shows those rows.
                osd.Key(Keys.Return);
                Assert.EndsWith("EloSetTouchReportingState screen 0: True", osd.TraceText.Trim());
                Assert.Equal("a", osd["lblTouchScreenStatus"].Text);
                Assert.True(osd["lblCalibrateTouchScreen"].Visible);
                Assert.True(osd["lblResetTouchScreenCalibration"].Visible);
                Assert.True(osd["lblTouchBeep"].Visible);
            }
        }

        [Fact]
        public void TouchBeepSetsTheBeepFlag()
        {
            using (Osd osd = new Osd(false))
            {
                osd.Release(200);
                osd.Key(Keys.Down, TouchBeepRow);

                osd.Key(Keys.Escape);
                // The beep flag goes to the driver on each change, and the status label follows
                // it.
                Assert.EndsWith("EloSetBeep screen 0: BeepFlag=False", osd.TraceText.Trim());
                Assert.Equal("", osd["lblTouchBeepStatus"].Text);

                osd.Key(Keys.Return);
                Assert.EndsWith("EloSetBeep screen 0: BeepFlag=True", osd.TraceText.Trim());
                Assert.Equal("a", osd["lblTouchBeepStatus"].Text);
            }
        }

        [Fact]
        public void CalibrateHidesTheOsdWhileTheUtilityRuns()
        {
            // In the black-box menu one Down from the keypad backlight row reaches the row that
            // runs EloVA.exe.
            using (Osd osd = new Osd(true))
            {
                osd.Release(200);
                osd.Key(Keys.Down);

                // Return blocks this thread until the utility exits, so another thread closes it.
                bool hiddenWhileRunning = false;
                Exception closerException = null;
                Thread closer = new Thread(() =>
                {
                    try
                    {
                        Process utility = WaitForProcess("EloVA.exe");
                        Stopwatch stopwatch = Stopwatch.StartNew();
                        // Waits up to 5 s for the form to hide, then kills the utility so that
                        // Return can come back.
                        while (osd.Form.Visible && stopwatch.ElapsedMilliseconds < 5000)
                        {
                            Thread.Sleep(10);
                        }
                        hiddenWhileRunning = !osd.Form.Visible;
                        utility.Kill();
                    }
                    catch (Exception exception)
                    {
                        // Kept here so that a failure in the closer thread is reported on the test
                        // thread instead of being lost.
                        closerException = exception;
                    }
                });
                closer.Start();
                osd.Key(Keys.Return);
                closer.Join();

                Assert.Null(closerException);
                Assert.True(hiddenWhileRunning);
                // Once the utility exits, the OSD is shown again.
                Assert.True(osd.Form.Visible);
            }
        }

        [Fact]
        public void ResetCalibrationWritesTheDefaultsForTheScreenWidth()
        {
            // The expected calibration line below holds only for a primary screen 1024 pixels
            // wide.
            Assert.Equal(1024, Screen.PrimaryScreen.Bounds.Width);
            using (Osd osd = new Osd(true))
            {
                osd.Release(200);
                // Two Downs from the keypad backlight row reach the reset calibration row.
                osd.Key(Keys.Down, 2);

                osd.Key(Keys.Return);

                Assert.Contains("EloSetCalibrationData screen 0: CalMode=CALREGISTRY_DELETE MonitorNumber=1 VDeskMode=0 Res=1024x768 MonLocn=0,0 VirtScrCoord=0,0 nScrDx=49151 nScrDy=49151 nOffsetX=0 nOffsetY=0 nEloDx=3077 nEloDy=2784", osd.TraceText);
            }
        }

        [Fact]
        public void ExitShortPressAndTimeoutCloseTheMenu()
        {
            using (Osd osd = new Osd(false))
            {
                osd.Release(200);
                osd.Key(Keys.Up);
                osd.Key(Keys.Return);
                Assert.Equal(OsdStates.NoOsd, osd.Form.OsdState);
                Assert.False(osd.Form.Visible);

                // Pumping 600 ms first keeps the next release from being dropped right after the
                // last one.
                Osd.Pump(600);
                osd.Release(200);
                osd.Key(Keys.Up);
                // Escape on the Exit row also closes the menu.
                osd.Key(Keys.Escape);
                Assert.Equal(OsdStates.NoOsd, osd.Form.OsdState);

                Osd.Pump(600);
                osd.Release(200);
                // A short press while the menu is open closes it.
                Osd.Pump(600);
                osd.Release(200);
                Assert.Equal(OsdStates.NoOsd, osd.Form.OsdState);

                Osd.Pump(600);
                osd.Release(200);
                // Left alone, the menu closes on its own between 9 and 15 s after opening.
                Assert.InRange(osd.PumpUntil(OsdStates.NoOsd, 15000), 9000, 15000);
                Assert.False(osd.Form.Visible);
            }
        }

        [Fact]
        public void LongPressShowsTheShutdownCountdown()
        {
            using (Osd osd = new Osd(false))
            {
                // A press reporting 5000 ms until shutdown after 2500 ms held opens the countdown,
                // which shows 6 seconds.
                osd.Press(5000, 2500);
                Assert.Equal(OsdStates.ShutdownOsd, osd.Form.OsdState);
                Assert.True(osd.Form.Visible);
                Assert.Equal("Hold Power Key to Shutdown in 6 Seconds.", osd["lblShutdown"].Text);

                // The menu's keys do nothing here: Exit is the row above the first.
                osd.Key(Keys.Up);
                osd.Key(Keys.Return);
                Assert.Equal(OsdStates.ShutdownOsd, osd.Form.OsdState);

                // Later reports update the countdown: 3500 ms left shows 4 seconds.
                osd.Press(3500, 4000);
                Assert.Equal("Hold Power Key to Shutdown in 4 Seconds.", osd["lblShutdown"].Text);

                osd.Press(50, 7500);
                Assert.Equal("Shutting down...", osd["lblShutdown"].Text);
                // After the last report the OSD returns to NoOsd within 4 to 8 s.
                Assert.InRange(osd.PumpUntil(OsdStates.NoOsd, 8000), 4000, 8000);
                Assert.False(osd.Form.Visible);
            }
        }

        [Fact]
        public void ReleaseDuringTheCountdownCancelsShutdown()
        {
            using (Osd osd = new Osd(false))
            {
                osd.Press(5000, 2500);

                // Released at 2600 ms, before the shutdown point, so the countdown turns into the
                // cancelled screen, which closes within 1 to 5 s.
                osd.Release(2600);

                Assert.Equal(OsdStates.ShutdownCancelledOsd, osd.Form.OsdState);
                Assert.Equal("Shutdown Cancelled", osd["lblShutdown"].Text);
                Assert.InRange(osd.PumpUntil(OsdStates.NoOsd, 5000), 1000, 5000);
                Assert.False(osd.Form.Visible);

                // The next countdown shows its first report, though it equals the last one.
                osd.Press(5000, 2500);
                Assert.Equal("Hold Power Key to Shutdown in 6 Seconds.", osd["lblShutdown"].Text);
            }
        }

        [Fact]
        public void ReleaseRightAfterAnotherIsDropped()
        {
            using (Osd osd = new Osd(false))
            {
                osd.Release(200);
                Assert.Equal(OsdStates.AdjustmentOsd, osd.Form.OsdState);

                // Comes right after the first release, so it is ignored and the menu stays open.
                osd.Release(200);
                Assert.Equal(OsdStates.AdjustmentOsd, osd.Form.OsdState);

                // After 600 ms the next release is taken and closes the menu.
                Osd.Pump(600);
                osd.Release(200);
                Assert.Equal(OsdStates.NoOsd, osd.Form.OsdState);
            }
        }

        [Fact]
        public void BlackBoxPcMenuHasNoBrightnessOrTouchScreenRows()
        {
            using (Osd osd = new Osd(true))
            {
                osd.Release(200);
                // The black-box menu opens on the keypad backlight row, and the left-out rows are
                // removed from the table, so their Parent is null.
                Assert.Equal(Color.Orange, osd["lblKeypadBacklight"].BackColor);
                Assert.Null(osd["lblBrightness"].Parent);
                Assert.Null(osd["lblTouchScreen"].Parent);

                osd.Key(Keys.Up);
                // Up from row 0 wraps to 5, so the black-box menu has six rows against the full
                // menu's eight.
                Assert.Equal(5, osd.Form.SelectedIndex);
                Assert.Equal(Color.Orange, osd["lblExit"].BackColor);

                // The instructions keep the auto-size row.
                Assert.True(((TableLayoutPanel)osd["tblAdjustOsd"]).GetRowHeights()[8] >= osd["tblInstructions"].Height);
            }

            using (Osd osd = new Osd(false))
            {
                osd.Release(200);
                Assert.Equal(Color.Orange, osd["lblBrightness"].BackColor);
                Assert.Same(osd["tblAdjustOsd"], osd["lblTouchScreen"].Parent);

                osd.Key(Keys.Up);
                Assert.Equal(7, osd.Form.SelectedIndex);
            }
        }

        [Fact]
        public void PassesWindowMessagesAndTakesTheFocusBack()
        {
            using (Osd osd = new Osd(true))
            using (Form other = new Form())
            {
                int messages = 0;
                // Counts every window message that the form passes to subscribers.
                osd.Form.WindowsMessageReceived += (ref Message m) => messages++;
                int otherActivated = 0;
                other.Activated += (sender, e) => otherActivated++;

                osd.Release(200);
                Assert.NotEqual(0, messages);

                other.Show();
                other.Activate();
                Osd.Pump(500);
                // While GrabFocus is left as it starts, the OSD takes activation back from the
                // other window.
                Assert.Same(osd.Form, Form.ActiveForm);

                // With GrabFocus off, the other window keeps the focus.
                osd.Form.GrabFocus = false;
                other.Activate();
                Osd.Pump(500);
                Assert.Same(other, Form.ActiveForm);
            }
        }

        private static Process StartMono(string program, StringBuilder output)
        {
            Process process = new Process();
            process.StartInfo = new ProcessStartInfo("mono", program)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            // Output lines arrive on another thread, so appends lock the builder. The end of the
            // stream arrives as a null line and appends an empty line.
            process.OutputDataReceived += (sender, e) =>
            {
                lock (output)
                {
                    output.AppendLine(e.Data);
                }
            };
            process.Start();
            process.BeginOutputReadLine();
            return process;
        }

        private static void WaitForText(StringBuilder output, string text)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            // Polls every 50 ms for up to 20 s, then fails with the output gathered so far.
            while (!output.ToString().Contains(text) && stopwatch.ElapsedMilliseconds < 20000)
            {
                Thread.Sleep(50);
            }
            Assert.Contains(text, output.ToString());
        }

        /// <summary>
        /// Finds a program that Mono runs: its process name is Mono's own, so the command line tells.
        /// </summary>
        private static Process WaitForProcess(string program)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (stopwatch.ElapsedMilliseconds < 10000)
            {
                foreach (Process process in Process.GetProcesses())
                {
                    // Each Linux process's command line is in /proc/<id>/cmdline, and it names the
                    // program Mono runs. The search is retried every 50 ms for up to 10 s.
                    string commandLine = "/proc/" + process.Id + "/cmdline";
                    if (File.Exists(commandLine) && File.ReadAllText(commandLine).Contains(program))
                        return process;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException(program + " did not start");
        }
    }
}
