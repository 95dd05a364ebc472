using System;
using System.Diagnostics;
using System.Configuration;
using System.Reflection;
using System.Threading;

using System.Windows.Forms;

using Torrimex.LoggingUtils;
using TraceFilter = Torrimex.LoggingUtils.TraceFilter;
using Torrimex.RemotingCommon;
using Torrimex.Cip.RemotingInterfaces;
using Torrimex.Cip.RemotingInterfaces.HID;

namespace Torrimex.OSD
{
	#region OsdController

	/// <summary>
	/// OsdController is the main entry point for the OSD Process.
	/// </summary>
	/// <remarks>
	/// OsdController implements the IController, IDisposable and IControlMessageListener interfaces.
	/// OsdController can be controlled by a CIP remoting controller through the IController interface.
	/// OsdController can be disposed by calling Dispose(), or by releasing references to it and waiting for the Garbage Collector to call the destructor.
	/// OsdController implements the IControlMessageListener interface and registers itself with the CIP process.
	/// </remarks>
    public class OsdController : LiveForeverMarshalByRefObject, IController, IDisposable, IControlMessageListener
    {
		#region Constants

		/// <summary>
		/// Module name passed to the exception logger when Stop fails during disposal.
		/// </summary>
		private const string ModuleName = "OsdController";

		#endregion

		#region Data

		/// <summary>
		/// MinValue means no release seen yet, so the first gap spans from MinValue and is far
		/// above any threshold.
		/// </summary>
		private DateTime _LastPowerKeyRelease = DateTime.MinValue;
		/// <summary>
		/// Read in Start from app settings; until then it is 0 and no release is skipped.
		/// </summary>
		private int _PowerKeyDoublePressThreshold;

		private bool _IsRunning = false;
		/// <summary>
		/// Guards _IsRunning so Start, Stop and IsRunning see a consistent state across remoting
		/// threads.
		/// </summary>
		private object _StartupLock = new object();

		private OsdForm _OsdForm;
		private ICipController _CipController;
		
		internal static TraceFilter TraceFilter = new TraceFilter("OsdController", "");

		#endregion

		#region Construction and Destruction

		/// <summary>
		/// Creates a new instance of the OsdController class.
		/// </summary>
        /// <param name="marshallingForm">An form object for marshalling UI events</param>
        public OsdController(Form marshallingForm)
		{
			// Log the event
			TraceFilter.WriteLine(TraceLevel.Info, "Instantiating OsdController");

            // Assign the form
            _OsdForm = (OsdForm)marshallingForm;
		}

		#endregion

		#region IController_Members

		/// <summary>
		/// Gets or sets a reference to the ICipController to which this controller will register itself as a control listener.
		/// </summary>
		/// <remarks>
		/// The reference must be set before calling IController.Start().
		/// </remarks>
		public ICipController CipController
		{
			get { return _CipController; }
			set 
            { 
                // The form gets the same controller so both work against one host connection.
                _CipController = value;
                _OsdForm.CipController = value;
            }
		}

		/// <summary>
		/// Gets a value if the service is running.
		/// </summary>
		public bool IsRunning
		{
			get
			{
				// Read under the lock so a caller never sees the flag while Start or Stop is half
				// done.
				lock (_StartupLock)
				{
					return _IsRunning;
				}
			}
		}

		/// <summary>
		/// Starts the Platform adaptation.
		/// </summary>
		/// <exception cref="SerializableException">SerializableException is thrown when an exception occurs.</exception>
		public void Start()
		{
			try
			{
				// Start is idempotent: a second call while running returns without registering
				// again.
				lock (_StartupLock)
				{
					// Make sure we are not already running
					if (_IsRunning) return;

					// Log the event
					TraceFilter.WriteLine(TraceLevel.Info, "Starting OsdController");

					// Start the underlying main_controller
					try
					{
						// double press threshold, read first so that a bad setting leaves no listener
						// registered while not running
						_PowerKeyDoublePressThreshold = Int32.Parse(ConfigurationManager.AppSettings["OsdController.PowerKeyDoublePressThreshold"]);

						// Add ourselves as a control listener on the CIP
						_CipController.AddControlListener(this);
					}
					catch(Exception)
					{
						// Log the event
						TraceFilter.WriteLine(TraceLevel.Info, "Failed to start OsdController");
						
						// Rethrow the exception
						throw;
					}

					// Log the event
					TraceFilter.WriteLine(TraceLevel.Info, "Started OsdController");

					// Mark as running
					_IsRunning = true;
				}
			}
			catch(Exception e)
			{
				// Convert inbound exceptions to SerializableExceptions
				throw SerializableException.ConvertException(e);
			}
		}

		/// <summary>
		/// Stops the service
		/// </summary>
		/// <exception cref="SerializableException">SerializableException is thrown when an exception occurs.</exception>
		public void Stop()
		{
			try
			{
				// Stop only unregisters when running, so repeated calls or a call before Start do
				// nothing.
				lock (_StartupLock)
				{
					// Make sure we are running
					if (!_IsRunning) return;

					// Log the event
					TraceFilter.WriteLine(TraceLevel.Info, "Stopping OsdController");

					// Remove ourselves as a control listener on the CIP
					_CipController.RemoveControlListener(this);

					// Log the event
					TraceFilter.WriteLine(TraceLevel.Info, "Stopped OsdController");

					// Mark as not running
					_IsRunning = false;
				}
			}
			catch(Exception e)
			{
				// Convert inbound exceptions to SerializableExceptions
				throw SerializableException.ConvertException(e);
			}
		}
		
		#endregion

		#region IDisposable_Members

		/// <summary>
		/// Destructor
		/// </summary>
		~OsdController()
		{
			//Finalisers should clean up unmanaged resources only.
			Dispose(false);
		}

		/// <summary>
		/// Dispose the wrapper
		/// </summary>
		public void Dispose()
		{
			//Dispose and suppress the finaliser
			Dispose(true);
			// Dispose(true) has already stopped the controller, so the finaliser would only repeat
			// the work.
			GC.SuppressFinalize(this);
		}


		private bool disposed = false;

		private void Dispose(bool explicitDisposing)
		{
			// Set before Stop runs so a second Dispose or the finaliser never calls Stop again.
			if(!disposed)
			{
				// Never set disposed to true if the method allows errors to bubble to a higher level
				disposed = true;

				// Exceptions are logged, not thrown, so Dispose and the finaliser never propagate
				// a failure from Stop.
				try
				{
					// Stop the service
					Stop();
				}
				catch(Exception e)
				{
					// Log the event
					ExceptionLogger.HandleException(TraceFilter, ModuleName, MethodBase.GetCurrentMethod(), e);
				}
			}
		}

		#endregion

		#region IControlMessageListener_Members

		// Dummy event handlers
		public void BacklightShutdown(bool isOn) { }
		/// <summary>
		/// These notifications are part of IControlMessageListener and have no effect on the
		/// overlay.
		/// </summary>
		public void Brightness(int brightness) { }
		public void ExternalAlarmStatus() { }
		public void NeedsCalibration() { }
		public void Temperature(Temperature temperature) { }
		public void VoltageLow() { }

        public void TouchScreenStatus(bool enabled) 
        {
        }

        private delegate void TouchScreenStatusDelegate(bool enabled);

        /// <summary>
        /// Called on a remoting thread; the work is queued so the host's call returns before the
        /// form is invoked.
        /// </summary>
        public void PowerKeyPressed(int millisecondsUntilShutdown, int millisecondsKeyPressed)
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(PowerKeyPressedWaitCallback), new PowerKeyPressedState(millisecondsUntilShutdown, millisecondsKeyPressed));
		}

        /// <summary>
        /// Carries both values to the pool thread, because WaitCallback takes a single state
        /// object.
        /// </summary>
        private class PowerKeyPressedState
        {
            public readonly int MillisecondsUntilShutdown;
            public readonly int MillisecondsKeyPressed;

            public PowerKeyPressedState(int millisecondsUntilShutdown, int millisecondsKeyPressed)
            {
                MillisecondsUntilShutdown = millisecondsUntilShutdown;
                MillisecondsKeyPressed = millisecondsKeyPressed;
            }
        }
	
		/// <summary>
		/// Runs on a pool thread and blocks on Invoke until the form's handler finishes.
		/// </summary>
		void PowerKeyPressedWaitCallback(object state)
		{
            PowerKeyPressedState powerKeyPressedState = (PowerKeyPressedState)state;

			try
			{
                // Run this code on the OSD form to prevend cross-threading violations
                if (!_OsdForm.IsDisposed)
                    _OsdForm.Invoke(new PowerKeyPressedDelegate(_OsdForm.PowerKeyPressed), powerKeyPressedState.MillisecondsUntilShutdown, powerKeyPressedState.MillisecondsKeyPressed);
			}
			catch (Exception e)
			{
				// Failures are only traced, since no caller exists on the pool thread to receive
				// them.
				string message = string.Format("An exception was thrown in OsdController.PowerKeyPressed: {0}\r\n{1}", e.Message, e.StackTrace);
				TraceFilter.WriteLine(TraceLevel.Warning, message);
			}
		}

        private delegate void PowerKeyPressedDelegate(int millisecondsUntilShutdown, int millisecondsKeyPressed);

        public void PowerKeyReleased(int millisecondsKeyPressed)
		{
			try
			{
				// Check if this key release follows the previous one too closely
				// This is done to prevent Key down-key up-key down-key up from trapping the app
				DateTime now = DateTime.Now;
				// Measured against the previous release, whether that release was forwarded or
				// skipped.
				TimeSpan diff = now - _LastPowerKeyRelease;
				_LastPowerKeyRelease = now;

				// A release closer than the threshold to the previous one is dropped, e.g. with
				// 500 ms a release 300 ms after the last is ignored.
				if (_LastPowerKeyRelease != DateTime.MinValue && diff.TotalMilliseconds < _PowerKeyDoublePressThreshold)
				{
					// Exit
					return;
				}

                // Queued so the remoting call returns before the form handles the release.
                ThreadPool.QueueUserWorkItem(new WaitCallback(PowerKeyReleasedWaitCallback), new PowerKeyReleasedState(millisecondsKeyPressed));
			}
			catch (Exception e)
			{
				// Converted so the exception can cross the remoting boundary to the host.
				throw SerializableException.ConvertException(e);
			}
		}
		
        /// <summary>
        /// Wraps the press duration as the single state object WaitCallback accepts.
        /// </summary>
        private class PowerKeyReleasedState
        {
            public readonly int MillisecondsKeyPressed;

            public PowerKeyReleasedState(int millisecondsKeyPressed)
            {
                MillisecondsKeyPressed = millisecondsKeyPressed;
            }
        }

		/// <summary>
		/// Same pattern as the press callback: marshal onto the form thread and trace any failure.
		/// </summary>
		void PowerKeyReleasedWaitCallback(Object state)
		{
            PowerKeyReleasedState powerKeyReleasedState;
            
            try
			{
                powerKeyReleasedState = (PowerKeyReleasedState)state;

                // Run this code on the OSD form to prevend cross-threading violations
                if (!_OsdForm.IsDisposed)
                    _OsdForm.Invoke(new PowerKeyReleasedDelegate(_OsdForm.PowerKeyReleased), powerKeyReleasedState.MillisecondsKeyPressed);
            }
			catch (Exception e)
			{
				string message = string.Format("An exception was thrown in OsdController.PowerKeyReleased: {0}\r\n{1}", e.Message, e.StackTrace);
				TraceFilter.WriteLine(TraceLevel.Warning, message);
			}
		}
		
		private delegate void PowerKeyReleasedDelegate(int millisecondsKeyPressed);

		#endregion
	}

	#endregion
}
