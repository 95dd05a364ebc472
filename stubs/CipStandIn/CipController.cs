// Stand-in for the CIP, the platform process (keypad, power key, backlights, key beeper) that
// controls the OSD over .NET Remoting. It holds the values that the OSD reads and sets, and hands
// the power-key reports typed at its console to its listeners.
using System;
using System.Collections.Generic;
using System.Linq;

using Torrimex.Cip.RemotingInterfaces;
using Torrimex.RemotingCommon;

namespace Torrimex.CipStandIn
{
    /// <summary>
    /// The CIP's values and listeners.
    /// </summary>
    public class CipController : LiveForeverMarshalByRefObject, ICipController
    {
        #region Data

        private bool _TouchScreenEnabled = false;
        private byte _ScreenBacklightLevel = 80;
        private byte _KeypadBacklightLevel = 60;
        private KeyBeepType[][] _KeyBeepMask = { new KeyBeepType[4], new KeyBeepType[4], new KeyBeepType[4], new KeyBeepType[4] };

        /// <summary>
        /// The registered control listeners.
        /// </summary>
        public readonly List<IControlMessageListener> Listeners = new List<IControlMessageListener>();

        #endregion

        #region ICipController_Members

        public void AddControlListener(IControlMessageListener listener)
        {
            lock (Listeners)
            {
                Listeners.Add(listener);
            }
            Console.WriteLine("CIP: listener added");
        }

        public void RemoveControlListener(IControlMessageListener listener)
        {
            lock (Listeners)
            {
                Listeners.Remove(listener);
            }
            Console.WriteLine("CIP: listener removed");
        }

        public bool GetTouchScreenEnabled()
        {
            return _TouchScreenEnabled;
        }

        public void SetTouchScreenEnabled(bool enabled)
        {
            _TouchScreenEnabled = enabled;
            Console.WriteLine("CIP: touch screen enabled {0}", enabled);
        }

        public byte GetScreenBacklightLevelConfig()
        {
            return _ScreenBacklightLevel;
        }

        public byte GetKeypadBacklightLevelConfig()
        {
            return _KeypadBacklightLevel;
        }

        public void SetScreenBacklightLevel(byte level)
        {
            _ScreenBacklightLevel = level;
            Console.WriteLine("CIP: screen backlight level {0}", level);
        }

        public void SetKeypadBacklightLevel(byte level)
        {
            _KeypadBacklightLevel = level;
            Console.WriteLine("CIP: keypad backlight level {0}", level);
        }

        public KeyBeepType[][] GetKeyBeepMaskConfig()
        {
            return _KeyBeepMask;
        }

        public void SetKeyBeepMask(KeyBeepType[][] keyBeepMask)
        {
            // A copy, since a caller in this process keeps changing its own array.
            _KeyBeepMask = keyBeepMask.Select(row => (KeyBeepType[])row.Clone()).ToArray();
            Console.WriteLine("CIP: key beep mask {0}", FormatKeyBeepMask());
        }

        #endregion

        #region Power Key

        /// <summary>
        /// Reports to every listener that the power key is held.
        /// </summary>
        public void PowerKeyPressed(int millisecondsUntilShutdown, int millisecondsKeyPressed)
        {
            foreach (IControlMessageListener listener in GetListeners())
            {
                listener.PowerKeyPressed(millisecondsUntilShutdown, millisecondsKeyPressed);
            }
        }

        /// <summary>
        /// Reports to every listener that the power key was released.
        /// </summary>
        public void PowerKeyReleased(int millisecondsKeyPressed)
        {
            foreach (IControlMessageListener listener in GetListeners())
            {
                listener.PowerKeyReleased(millisecondsKeyPressed);
            }
        }

        private IControlMessageListener[] GetListeners()
        {
            lock (Listeners)
            {
                return Listeners.ToArray();
            }
        }

        #endregion

        /// <summary>
        /// Describes the values and the listener count.
        /// </summary>
        public override string ToString()
        {
            return string.Format("touch screen enabled {0}, screen backlight {1}, keypad backlight {2}, key beep mask {3}, listeners {4}",
                _TouchScreenEnabled, _ScreenBacklightLevel, _KeypadBacklightLevel, FormatKeyBeepMask(), GetListeners().Length);
        }

        private string FormatKeyBeepMask()
        {
            return string.Join(" / ", _KeyBeepMask.Select(row => string.Join(",", row)));
        }
    }
}
