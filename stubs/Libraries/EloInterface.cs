// Stand-in for the Elo touch screen driver's interface (a device that isn't here): it reports one
// touch screen and keeps each screen's beep flag, touch reporting state and calibration in memory,
// tracing every set with its values so that a run shows what the OSD asked of the driver.
using System.Diagnostics;

namespace Torrimex.EloInterface
{
    /// <summary>
    /// What the driver does with the stored calibration.
    /// </summary>
    public enum RegistryOp
    {
        CALREGISTRY_DELETE
    }

    /// <summary>
    /// How a monitor belongs to the desktop.
    /// </summary>
    public enum DesktopMembership
    {
        MIXED
    }

    /// <summary>
    /// A touch screen's beep setting.
    /// </summary>
    public class BeepInfo
    {
        public bool BeepFlag;
    }

    /// <summary>
    /// A touch screen's calibration.
    /// </summary>
    public class CalibrationInfo
    {
        public RegistryOp CalMode;
        public int MonitorNumber;
        public int VDeskMode;
        public int xRes;
        public int yRes;
        public int xMonLocn;
        public int yMonLocn;
        public int xVirtScrCoord;
        public int yVirtScrCoord;
        public int nScrDx;
        public int nScrDy;
        public int nOffsetX;
        public int nOffsetY;
        public int nEloDx;
        public int nEloDy;
    }

    /// <summary>
    /// The driver's interface; screens are addressed by their index in EloGetScreenInfo.
    /// </summary>
    public class EloTouchScreenInterface
    {
        private readonly uint[] _MonitorNumbers = { 1 };
        private readonly bool[] _Beep = { true };
        private readonly bool[] _TouchReporting = { true };
        private readonly CalibrationInfo[] _Calibration = new CalibrationInfo[1];

        /// <summary>
        /// Gets the monitor numbers of the touch screens.
        /// </summary>
        public uint[] EloGetScreenInfo()
        {
            return (uint[])_MonitorNumbers.Clone();
        }

        public BeepInfo EloGetBeep(uint index)
        {
            return new BeepInfo { BeepFlag = _Beep[index] };
        }

        public void EloSetBeep(BeepInfo beepInfo, uint index)
        {
            _Beep[index] = beepInfo.BeepFlag;
            Write("EloSetBeep screen {0}: BeepFlag={1}", index, beepInfo.BeepFlag);
        }

        public bool EloGetTouchReportingState(uint index)
        {
            return _TouchReporting[index];
        }

        public void EloSetTouchReportingState(bool enabled, uint index)
        {
            _TouchReporting[index] = enabled;
            Write("EloSetTouchReportingState screen {0}: {1}", index, enabled);
        }

        public void EloSetCalibrationData(CalibrationInfo calibrationInfo, uint index)
        {
            _Calibration[index] = calibrationInfo;
            Write("EloSetCalibrationData screen {0}: CalMode={1} MonitorNumber={2} VDeskMode={3} Res={4}x{5} MonLocn={6},{7} VirtScrCoord={8},{9} nScrDx={10} nScrDy={11} nOffsetX={12} nOffsetY={13} nEloDx={14} nEloDy={15}",
                index, calibrationInfo.CalMode, calibrationInfo.MonitorNumber, calibrationInfo.VDeskMode, calibrationInfo.xRes, calibrationInfo.yRes,
                calibrationInfo.xMonLocn, calibrationInfo.yMonLocn, calibrationInfo.xVirtScrCoord, calibrationInfo.yVirtScrCoord,
                calibrationInfo.nScrDx, calibrationInfo.nScrDy, calibrationInfo.nOffsetX, calibrationInfo.nOffsetY, calibrationInfo.nEloDx, calibrationInfo.nEloDy);
        }

        private static void Write(string format, params object[] values)
        {
            Trace.WriteLine(string.Format(format, values), "EloInterface");
        }
    }
}
