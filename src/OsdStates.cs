using System;
using System.Reflection;

namespace Torrimex.OSD
{
	/// <summary>
	/// Enum than describes the possible states of the OSD application
	/// </summary>
    [Obfuscation(Feature = "renaming")]
    public enum OsdStates
    {
        /// <summary>
        /// The OSD application's states; the attribute sets renaming behaviour for these names.
        /// </summary>
        NoOsd,
        ShutdownOsd,
        ShutdownCancelledOsd,
        AdjustmentOsd
    }
}
