// Stand-in for the maker's Torrimex.Cip.RemotingInterfaces library, which can't be had: the
// interfaces through which the CIP (the platform process) and the OSD talk over .NET Remoting.
namespace Torrimex.Cip.RemotingInterfaces
{
    /// <summary>
    /// What a key beeps for.
    /// </summary>
    public enum KeyBeepType
    {
        None,
        KeyPress,
        Notification
    }

    /// <summary>
    /// A process that the CIP controls.
    /// </summary>
    public interface IController
    {
        /// <summary>
        /// Gets or sets the CIP that the controller registers with on Start.
        /// </summary>
        ICipController CipController { get; set; }

        /// <summary>
        /// Gets whether the controller is started.
        /// </summary>
        bool IsRunning { get; }

        void Start();

        void Stop();
    }

    /// <summary>
    /// The CIP: the platform process that owns the keypad, the power key, the backlights and the
    /// key beeper.
    /// </summary>
    public interface ICipController
    {
        void AddControlListener(IControlMessageListener listener);

        void RemoveControlListener(IControlMessageListener listener);

        bool GetTouchScreenEnabled();

        void SetTouchScreenEnabled(bool enabled);

        byte GetScreenBacklightLevelConfig();

        byte GetKeypadBacklightLevelConfig();

        void SetScreenBacklightLevel(byte level);

        void SetKeypadBacklightLevel(byte level);

        /// <summary>
        /// Gets the 4x4 mask of what each key beeps for.
        /// </summary>
        KeyBeepType[][] GetKeyBeepMaskConfig();

        void SetKeyBeepMask(KeyBeepType[][] keyBeepMask);
    }

    /// <summary>
    /// Receives the CIP's notifications.
    /// </summary>
    public interface IControlMessageListener
    {
        void BacklightShutdown(bool isOn);

        void Brightness(int brightness);

        void ExternalAlarmStatus();

        void NeedsCalibration();

        void Temperature(HID.Temperature temperature);

        void VoltageLow();

        void TouchScreenStatus(bool enabled);

        void PowerKeyPressed(int millisecondsUntilShutdown, int millisecondsKeyPressed);

        void PowerKeyReleased(int millisecondsKeyPressed);
    }
}
