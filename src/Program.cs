using System;
using System.Configuration;
using System.Runtime.Remoting;
using System.Windows.Forms;

namespace Torrimex.OSD
{
    #region Program

    /// <summary>
    /// Starts the OSD process and publishes its controller for the CIP.
    /// </summary>
    static class Program
    {
        #region Constants

        /// <summary>
        /// The remoting name under which the CIP finds the controller.
        /// </summary>
        internal const string ControllerName = "OsdController";

        #endregion

        #region Entry Point

        /// <summary>
        /// Configures remoting from the application's config file, creates the hidden OSD and runs
        /// its message loop until the process ends.
        /// </summary>
        [STAThread]
        static void Main()
        {
            RemotingConfiguration.Configure(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, false);

            OsdForm osdForm;
            OsdController osdController = CreateOsd(bool.Parse(ConfigurationManager.AppSettings["OsdForm.IsBlackBoxPC"]), out osdForm);
            RemotingServices.Marshal(osdController, ControllerName);

            Application.Run();
        }

        /// <summary>
        /// Creates the form and its controller the way the process joins them, without showing the
        /// form: the OSD starts in NoOsd.
        /// </summary>
        /// <param name="isBlackBoxPC">Whether the menu leaves out the brightness and touch screen rows.</param>
        /// <param name="osdForm">The form that the controller marshals onto.</param>
        internal static OsdController CreateOsd(bool isBlackBoxPC, out OsdForm osdForm)
        {
            osdForm = new OsdForm();

            // Set after construction so that the selection handler runs for the first row.
            osdForm.IsBlackBoxPC = isBlackBoxPC;

            // The handle is created without showing the form, so the controller can Invoke on it.
            IntPtr handle = osdForm.Handle;

            return new OsdController(osdForm);
        }

        #endregion
    }

    #endregion
}
