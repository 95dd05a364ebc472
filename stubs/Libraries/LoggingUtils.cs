// Stand-in for the maker's Torrimex.LoggingUtils library, which can't be had: a trace filter over a
// TraceSwitch and an exception logger, with only the members that the OSD calls.
using System;
using System.Diagnostics;
using System.Reflection;

namespace Torrimex.LoggingUtils
{
    #region TraceFilter

    /// <summary>
    /// Writes trace lines under a category, filtered by a <see cref="TraceSwitch"/> of the same name.
    /// </summary>
    /// <remarks>
    /// The switch takes its level from the switches section of the application's config file.
    /// </remarks>
    public class TraceFilter
    {
        #region Data

        private readonly TraceSwitch _TraceSwitch;

        #endregion

        #region Construction

        /// <summary>
        /// Creates a filter over the switch named <paramref name="displayName"/>.
        /// </summary>
        public TraceFilter(string displayName, string description)
        {
            _TraceSwitch = new TraceSwitch(displayName, description);
        }

        #endregion

        #region Members

        /// <summary>
        /// Gets the switch that decides which levels are written.
        /// </summary>
        public TraceSwitch TraceSwitch
        {
            get { return _TraceSwitch; }
        }

        /// <summary>
        /// Writes the message when the switch lets <paramref name="level"/> through.
        /// </summary>
        public void WriteLine(TraceLevel level, string message)
        {
            if (level != TraceLevel.Off && _TraceSwitch.Level >= level)
            {
                Trace.WriteLine(message, _TraceSwitch.DisplayName);
            }
        }

        /// <summary>
        /// Writes the message at Verbose level.
        /// </summary>
        public void WriteLine(string message)
        {
            WriteLine(TraceLevel.Verbose, message);
        }

        #endregion
    }

    #endregion

    #region ExceptionLogger

    /// <summary>
    /// Logs exceptions that are handled rather than thrown.
    /// </summary>
    public static class ExceptionLogger
    {
        /// <summary>
        /// Writes an error line naming the module, the method and the exception.
        /// </summary>
        public static void HandleException(TraceFilter traceFilter, string moduleName, MethodBase method, Exception exception)
        {
            traceFilter.WriteLine(TraceLevel.Error, string.Format("{0}.{1}: {2}", moduleName, method == null ? "?" : method.Name, exception));
        }
    }

    #endregion
}
