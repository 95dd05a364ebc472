using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Torrimex.CipStandIn;
using Xunit;

// The tests share one display and the trace listeners, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Torrimex.OSD.Tests
{
    /// <summary>
    /// The OSD as the program joins it, connected to the CIP stand-in in this process, with the
    /// keypad, the rotary knob and the trace that the tests drive and read.
    /// </summary>
    internal sealed class Osd : IDisposable
    {
        public readonly CipController Cip = new CipController();
        public readonly OsdController Controller;
        public readonly OsdForm Form;

        private readonly StringWriter _Trace = new StringWriter();
        private readonly TextWriterTraceListener _TraceListener;

        public Osd(bool isBlackBoxPC, bool connect = true)
        {
            _TraceListener = new TextWriterTraceListener(_Trace);
            Trace.Listeners.Add(_TraceListener);

            Controller = Program.CreateOsd(isBlackBoxPC, out Form);
            if (connect)
            {
                Controller.CipController = Cip;
                Controller.Start();
            }
        }

        /// <summary>
        /// What was traced since the OSD was created.
        /// </summary>
        public string TraceText
        {
            get
            {
                _TraceListener.Flush();
                return _Trace.ToString();
            }
        }

        /// <summary>
        /// Gets one of the form's controls by its field name.
        /// </summary>
        public Control this[string name]
        {
            get { return (Control)typeof(OsdForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form); }
        }

        /// <summary>
        /// A keypad key, as WM_KEYDOWN through the form's message filter.
        /// </summary>
        public void Key(Keys key, int times = 1)
        {
            for (int i = 0; i < times; i++)
            {
                Message message = Message.Create(Form.Handle, 0x0100, (IntPtr)key, IntPtr.Zero);
                ((IMessageFilter)Form).PreFilterMessage(ref message);
            }
        }

        /// <summary>
        /// Turns the rotary knob by whole steps of 120.
        /// </summary>
        public void Rotate(int steps)
        {
            typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Form, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, steps * 120) });
        }

        /// <summary>
        /// The CIP reports the power key held, and the form handles it.
        /// </summary>
        public void Press(int millisecondsUntilShutdown, int millisecondsKeyPressed)
        {
            Cip.PowerKeyPressed(millisecondsUntilShutdown, millisecondsKeyPressed);
            Pump(300);
        }

        /// <summary>
        /// The CIP reports the power key released, and the form handles it.
        /// </summary>
        public void Release(int millisecondsKeyPressed)
        {
            Cip.PowerKeyReleased(millisecondsKeyPressed);
            Pump(300);
        }

        /// <summary>
        /// Runs the message loop for a while.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (stopwatch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the message loop until the state is reached, and returns how long that took.
        /// </summary>
        public long PumpUntil(OsdStates state, int timeoutMilliseconds)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (Form.OsdState != state && stopwatch.ElapsedMilliseconds < timeoutMilliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.Equal(state, Form.OsdState);
            return stopwatch.ElapsedMilliseconds;
        }

        public void Dispose()
        {
            Controller.Dispose();
            Form.Dispose();
            Trace.Listeners.Remove(_TraceListener);
        }
    }
}
