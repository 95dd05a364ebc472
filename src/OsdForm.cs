/*
 * Drives a full-screen on-screen display that reacts to power key presses and wheel and key input
 * by moving between four states: hidden, a shutdown countdown, a shutdown-cancelled notice and an
 * adjustment menu. The OsdState setter is the single switch point: it calls the matching Hide or
 * Show method, and the show methods arm WinForms timers whose ticks return the form to hidden.
 * Settings shown in the menu (screen and keypad backlight, key beep, touch screen reporting and
 * beep) are cached in properties whose setters clamp values, push them to the CIP controller or
 * the Elo touch screen interface, and then refresh the labels. Values are read back from the
 * controller when a controller is assigned and again whenever the menu opens. The form also
 * registers as an application message filter to handle menu keys, and keeps taking the foreground
 * while visible unless the touch screen calibration utility is running.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using Torrimex.Cip.RemotingInterfaces;
using Torrimex.EloInterface;
using Torrimex.HID;
using Torrimex.LoggingUtils;
using TraceFilter = Torrimex.LoggingUtils.TraceFilter;

namespace Torrimex.OSD
{
    public partial class OsdForm : Form, IMessageFilter, IMessageLoopInterceptor
    {
        private const int SeparationBetweenControls = 50;

        /// <summary>
        /// Press durations in milliseconds, read from configuration in the constructor; a press
        /// counts as short below the first and long above the second, so a duration between them is
        /// neither.
        /// </summary>
        private int _ShortPowerKeyPressThreshold;
        private int _LongPowerKeyPressThreshold;
        /// <summary>
        /// When true, a short power key press while the menu is open closes it.
        /// </summary>
        private bool _ShortPowerKeyPressClosesAdjustmentOsd;
        /// <summary>
        /// Starts true, but the row layout is only rebuilt when the IsBlackBoxPC setter runs.
        /// </summary>
        private bool _IsBlackBoxPC = true;

        /// <summary>
        /// Four by four mask sent to the controller by KeyBeepEnabled; the arrays are allocated
        /// once in the constructor and refilled on each change.
        /// </summary>
        private KeyBeepType[][] _KeyBeepMask;

        private EloTouchScreenInterface _EloTouchScreenInterface;
        /// <summary>
        /// Touch screen entries returned by EloGetScreenInfo; an empty array means none was found,
        /// and null means none has been read yet.
        /// </summary>
        private uint[] _TouchScreens;

        /// <summary>
        /// Set on every real OsdState change to the local time of that change.
        /// </summary>
        private DateTime _LastStateChange = DateTime.MinValue;

        /// <summary>
        /// Setting this rebuilds which rows the menu can select and, when true, also moves the
        /// controls into a shorter table without the screen brightness and touch screen enabled
        /// rows.
        /// </summary>
        public bool IsBlackBoxPC
        {
            get { return _IsBlackBoxPC; }
            set
            {
                _IsBlackBoxPC = value;

                if (_IsBlackBoxPC)
                {
                    // Set selectable fields for blackbox pc
                    _SelectableItems = new GradientLabel[][]
                    {
                        new GradientLabel[]{lblKeypadBacklight, lblKeypadBacklightStatus},
                        new GradientLabel[]{lblCalibrateTouchScreen},
                        new GradientLabel[]{lblResetTouchScreenCalibration},
                        new GradientLabel[]{lblTouchBeep, lblTouchBeepStatus},
                        new GradientLabel[]{lblKeyBeep, lblKeyBeepStatus},
                        new GradientLabel[]{lblExit}
                    };

                    // Adjust layout for blackbox pc
                    tblAdjustOsd.Controls.Clear();

                    // Rows here match the order of the selectable items above, so Up and Down walk
                    // the visible rows from top to bottom.
                    tblAdjustOsd.Controls.Add(lblKeypadBacklight, 0, 0);
                    tblAdjustOsd.Controls.Add(lblKeypadBacklightStatus, 1, 0);
                    tblAdjustOsd.Controls.Add(pnlKeypadBacklightProgressBar, 3, 0);
                    tblAdjustOsd.Controls.Add(lblCalibrateTouchScreen, 0, 1);
                    tblAdjustOsd.Controls.Add(lblResetTouchScreenCalibration, 0, 2);
                    tblAdjustOsd.Controls.Add(lblTouchBeep, 0, 3);
                    tblAdjustOsd.Controls.Add(lblTouchBeepStatus, 1, 3);
                    tblAdjustOsd.Controls.Add(lblKeyBeep, 0, 4);
                    tblAdjustOsd.Controls.Add(lblKeyBeepStatus, 1, 4);
                    tblAdjustOsd.Controls.Add(lblExit, 0, 5);
                    tblAdjustOsd.Controls.Add(tblInstructions, 3, 8);

                    // Nine row styles are added below, matching this count: six 40 pixel rows, two
                    // 20 pixel spacers and an auto-sized row for the instruction table placed in
                    // row 8.
                    tblAdjustOsd.RowCount = 9;
                    tblAdjustOsd.RowStyles.Clear();

                    tblAdjustOsd.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));     // keypad backlight
                    tblAdjustOsd.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));     // calibrate touchscreen
                    tblAdjustOsd.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));     // reset touchscreen calibration
                    tblAdjustOsd.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));     // touch beep
                    tblAdjustOsd.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));     // key beep
                    tblAdjustOsd.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));     // exit
                    tblAdjustOsd.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));     // empty space
                    tblAdjustOsd.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));     // empty space
                    tblAdjustOsd.RowStyles.Add(new RowStyle(SizeType.AutoSize));         // instructions
                }
                else
                {
                    // Set selectable fields for non-blackbox pc
                    _SelectableItems = new GradientLabel[][]
                    {
                        new GradientLabel[]{lblBrightness, lblBrightnessStatus},
                        new GradientLabel[]{lblKeypadBacklight, lblKeypadBacklightStatus},
                        new GradientLabel[]{lblTouchScreen, lblTouchScreenStatus},
                        new GradientLabel[]{lblCalibrateTouchScreen},
                        new GradientLabel[]{lblResetTouchScreenCalibration},
                        new GradientLabel[]{lblTouchBeep, lblTouchBeepStatus},
                        new GradientLabel[]{lblKeyBeep, lblKeyBeepStatus},
                        new GradientLabel[]{lblExit}
                    };
                }

                // Selects the first row, which marks its labels as selected; the setter does
                // nothing if the index is already zero.
                SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Read and written under lock(this) by the OsdState property; other methods read the field
        /// directly.
        /// </summary>
        OsdStates _OsdState;
        /// <summary>
        /// Each inner array is one menu row; element 0 is the label that identifies the row and
        /// whose Enabled flag decides if Up and Down may stop on it.
        /// </summary>
        GradientLabel[][] _SelectableItems;
        /// <summary>
        /// Starts at -1 so that the first assignment of any valid index counts as a change and
        /// raises SelectedIndexChanged.
        /// </summary>
        int _SelectedIndex = -1;

        /// <summary>
        /// Every appSettings key read here must be present and parse, as ToLower, int.Parse and
        /// bool.Parse all throw on a missing value.
        /// </summary>
        public OsdForm()
        {
            InitializeComponent();

            // Development mode only controls TopMost further down, so the form can be covered by
            // other windows while debugging.
            bool developmentMode = ConfigurationManager.AppSettings["DevelopmentMode"].ToLower() == "true";

            _EloTouchScreenInterface = new EloTouchScreenInterface();

            // Subscribed before anything can assign CipController, so the first controller
            // assignment already loads values from the hardware.
            CipControllerChanged += OsdForm_CipControllerChanged;

            // Load image resources

            ResourceManager resources = new ResourceManager(typeof(ProjectResources));
            // Each icon is shown as a background image in the instruction table, centred by the
            // designer's layout setting.
            pbxCross.BackgroundImage = (Image)resources.GetObject("cross");
            pbxPower.BackgroundImage = (Image)resources.GetObject("power");
            pbxRotary.BackgroundImage = (Image)resources.GetObject("rotary");
            pbxTick.BackgroundImage = (Image)resources.GetObject("tick");
            pbxUpDown.BackgroundImage = (Image)resources.GetObject("updown");

            TopMost = !developmentMode;
            _OsdState = OsdStates.NoOsd;

            // Registers PreFilterMessage for all messages of this thread's message loop; Dispose
            // removes it again.
            Application.AddMessageFilter(this);

            // Wheel input adjusts the selected value; the handler acts only while the adjustment
            // menu is shown.
            MouseWheel += OsdForm_MouseWheel;

            // As this property contains the label to show as selected, it must be
            // initialized with empty data, before the remaining initialization code can
            // run, due to the dependency
            _SelectableItems = new GradientLabel[0][];

            // Kept disabled, so Up and Down skip it, until SetCalibrateTouchScreenButtonVisibility
            // decides otherwise.
            lblCalibrateTouchScreen.Enabled = false;

            // For example, with a short threshold of 500 and a long one of 1500, a 700 ms press
            // neither opens the menu nor starts a shutdown.
            _ShortPowerKeyPressThreshold = int.Parse(ConfigurationManager.AppSettings["OsdForm.ShortPowerKeyPressThreshold"]);
            _LongPowerKeyPressThreshold = int.Parse(ConfigurationManager.AppSettings["OsdForm.LongPowerKeyPressThreshold"]);
            _ShortPowerKeyPressClosesAdjustmentOsd = bool.Parse(ConfigurationManager.AppSettings["OsdForm.ShortPowerKeyPressClosesAdjustmentOsd"]);

            // Timeouts are in milliseconds, as Timer.Interval expects; they replace the designer
            // defaults before any timer is started.
            int shutdownOsdTimeout = int.Parse(ConfigurationManager.AppSettings["OsdForm.ShutdownOsdTimeout"]);
            int adjustmentOsdTimeout = int.Parse(ConfigurationManager.AppSettings["OsdForm.AdjustmentOsdTimeout"]);
            int shutdownCancelledOsdTimeout = int.Parse(ConfigurationManager.AppSettings["OsdForm.ShutdownCancelledOsdTimeout"]);

            _HideShutdownOsdTimeoutTimer.Interval = shutdownOsdTimeout;
            _HideShutdownCancelledOsdTimer.Interval = shutdownCancelledOsdTimeout;
            _HideAdjustOsdTimer.Interval = adjustmentOsdTimeout;

            // Sixteen entries in four rows of four; KeyBeepEnabled fills all of them before
            // sending the mask.
            _KeyBeepMask = new KeyBeepType[4][];
            for (int i = 0; i < 4; i++)
            {
                _KeyBeepMask[i] = new KeyBeepType[4];
            }

            // Added last so the handler never runs against the empty item list set above.
            SelectedIndexChanged += OsdForm_SelectedIndexChanged;
        }

        /// <summary>
        /// Loads touch screen, backlight and key beep state from the newly assigned controller on
        /// the UI thread; nothing happens when the controller is cleared to null.
        /// </summary>
        void OsdForm_CipControllerChanged(object sender, EventArgs e)
        {
            if (null == _CipController)
                return;

            // Invoke runs the lambda on the thread that owns the form and blocks the caller until
            // it finishes, as the label and hardware updates below touch controls.
            Invoke(new EventHandler((_, __) =>
                {
                    // Hooked only once a controller exists, and once however often it is replaced.
                    VisibleChanged -= OsdForm_VisibleChanged;
                    VisibleChanged += OsdForm_VisibleChanged;

                    // Update touch screen enabled status and screen information
                    // The touch screen must be enabled when setting values or getting screen info
                    {
                        // make sure touch screen enabled
                        bool touchScreenEnabled = _CipController.GetTouchScreenEnabled();
                        // Reporting is switched on first because, per the comment above, screen
                        // info can only be read while it is enabled.
                        if (!touchScreenEnabled) _CipController.SetTouchScreenEnabled(true);

                        // Queried again so that a controller that refused the enable request leads
                        // to an empty screen list rather than a failing query.
                        if (_CipController.GetTouchScreenEnabled())
                        {
                            try
                            {
                                // An OverflowException from this call is logged as a warning and
                                // treated as no touch screen.
                                _TouchScreens = _EloTouchScreenInterface.EloGetScreenInfo();
                            }
                            catch (OverflowException exception)
                            {
                                OsdController.TraceFilter.WriteLine(TraceLevel.Warning, "Exception: " + exception.ToString());
                                _TouchScreens = new uint[0];
                            }
                        }
                        else
                        {
                            _TouchScreens = new uint[0];
                        }

                        // if touch screen is detected, read data
                        if (_TouchScreens.Length != 0)
                        {
                            // Beep info and reporting state are read from screen 0 and then
                            // written back to every detected screen, so all screens end up
                            // matching the first.
                            _TouchBeepInfo = _EloTouchScreenInterface.EloGetBeep(0);
                            SetTouchBeep(_TouchBeepInfo);

                            _TouchScreenEnabled = _EloTouchScreenInterface.EloGetTouchReportingState(0);
                            SetTouchReportingState(_TouchScreenEnabled);
                        }
                    }

                    // read screen values, if applicable
                    BacklightLevel = _CipController.GetScreenBacklightLevelConfig();
                    // Going through the properties means a value that differs from the cached one
                    // is written straight back to the controller and shown on the labels.
                    KeypadBacklightLevel = _CipController.GetKeypadBacklightLevelConfig();
                    // Key beep counts as enabled when the first mask entry is KeyPress, matching
                    // what KeyBeepEnabled writes when it is turned on.
                    KeyBeepEnabled = (_CipController.GetKeyBeepMaskConfig()[0][0] == KeyBeepType.KeyPress);
                }));
        }

        protected override void Dispose(bool disposing)
        {
            // Removed first so no further messages reach PreFilterMessage while the form is being
            // torn down.
            Application.RemoveMessageFilter(this);

            // Each timer is stopped, disposed and set to null; OsdForm_VisibleChanged checks for
            // null because it may still run during disposal.
            if (_ActivateTimer != null)
            {
                _ActivateTimer.Stop();
                _ActivateTimer.Dispose();
                _ActivateTimer = null;
            }

            if (_HideShutdownOsdTimeoutTimer != null)
            {
                _HideShutdownOsdTimeoutTimer.Stop();
                _HideShutdownOsdTimeoutTimer.Dispose();
                _HideShutdownOsdTimeoutTimer = null;
            }

            if (_HideAdjustOsdTimer != null)
            {
                _HideAdjustOsdTimer.Stop();
                _HideAdjustOsdTimer.Dispose();
                _HideAdjustOsdTimer = null;
            }

            if (_HideShutdownCancelledOsdTimer != null)
            {
                _HideShutdownCancelledOsdTimer.Stop();
                _HideShutdownCancelledOsdTimer.Dispose();
                _HideShutdownCancelledOsdTimer = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Shows the progress bar panel that belongs to the selected row; only the brightness and
        /// keypad backlight rows have one, and any other row hides both.
        /// </summary>
        void OsdForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            var control = _SelectableItems[_SelectedIndex][0];

            if (control == lblBrightness)
            {
                pnlBrightnessProgressBar.Visible = true;
                pnlKeypadBacklightProgressBar.Visible = false;
            }
            else if (control == lblKeypadBacklight)
            {
                pnlBrightnessProgressBar.Visible = false;
                pnlKeypadBacklightProgressBar.Visible = true;
            }
            else
            {
                pnlBrightnessProgressBar.Visible = false;
                pnlKeypadBacklightProgressBar.Visible = false;
            }
        }

        /// <summary>
        /// Hooked once a controller exists; re-centres the controls when the form is shown and
        /// keeps the refocus timer running only while it is visible.
        /// </summary>
        void OsdForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                PositionOsd();
            }

            if (_ActivateTimer != null) _ActivateTimer.Enabled = Visible;
        }

        /// <summary>
        /// Reads and writes take lock(this); the setter runs the Hide or Show method for the new
        /// state before storing it, so those methods still see the previous state in _OsdState.
        /// </summary>
        public OsdStates OsdState
        {
            get
            {
                lock(this)
                {
                    return _OsdState;
                }
            }

            internal set
            {
                lock (this)
                {
                    // Assigning the current state again is ignored, so timers and positions are
                    // not reset by repeated requests.
                    if (_OsdState != value)
                    {
                        _LastStateChange = DateTime.Now;

                        switch (value)
                        {
                            case OsdStates.NoOsd:
                                HideOsd();
                                break;

                            case OsdStates.ShutdownOsd:
                                ShowShutdownOsd();
                                break;

                            case OsdStates.ShutdownCancelledOsd:
                                ShowShutdownCancelledOsd();
                                break;

                            case OsdStates.AdjustmentOsd:
                                ShowAdjustmentOsd();
                                break;
                        }

                        _OsdState = value;
                    }
                }
            }
        }

        /// <summary>
        /// Stops all three hide timers so none can fire after the form is hidden and pull it back
        /// to NoOsd later.
        /// </summary>
        private void HideOsd()
        {
            _HideAdjustOsdTimer.Stop();
            _HideShutdownCancelledOsdTimer.Stop();
            _HideShutdownOsdTimeoutTimer.Stop();

            // The countdown goes back to its starting value. Its setter writes the text only on a
            // change, so a next countdown whose first report equals this one's last would keep
            // "Shutdown Cancelled".
            _ShutdownInMilliseconds = 0;

            // Opacity returns to 0 so the next Show does not display stale content before the show
            // method sets it to 1.
            if (Visible)
            {
                Hide();
                Opacity = 0;
            }
        }

        /// <summary>
        /// Shows the three countdown labels and hides the menu table; the countdown text must
        /// already be set, which PowerKeyPressed does before changing state.
        /// </summary>
        private void ShowShutdownOsd()
        {
            _HideAdjustOsdTimer.Stop();

            lblShutdown.Visible = true;
            lblContinueHoldingPowerKey.Visible = true;
            lblReleasePowerKey.Visible = true;
            tblAdjustOsd.Visible = false;

            // Positioned after the visibility changes, because PositionOsd lays out only the
            // controls that are visible.
            PositionOsd();

            if (!Visible)
                Show();

            // The designer starts the form at Opacity 0, so raising it here is what makes it
            // appear.
            Opacity = 1;
            Activate();
        }

        /// <summary>
        /// Only changes the text and arms the timer; the form stays visible from the shutdown state
        /// and is hidden when _HideShutdownCancelledOsdTimer ticks.
        /// </summary>
        private void ShowShutdownCancelledOsd()
        {
            lblShutdown.Text = "Shutdown Cancelled";

            PositionOsd();

            _HideShutdownCancelledOsdTimer.Enabled = true;
        }

        /// <summary>
        /// Hides the shutdown labels, shows the menu with its first row selected and starts the
        /// idle timeout that closes the menu.
        /// </summary>
        private void ShowAdjustmentOsd()
        {
            lblShutdown.Visible = false;
            lblContinueHoldingPowerKey.Visible = false;
            lblReleasePowerKey.Visible = false;
            tblAdjustOsd.Visible = true;

            // Run before positioning so the calibration rows reflect the current touch screen
            // state and any running calibration utility.
            SetCalibrateTouchScreenButtonVisibility();
            PositionOsd();

            SelectedIndex = 0;

            if (!Visible)
                Show();

            Opacity = 1;
            Activate();

            // The timer is restarted around each wheel and key action, so the menu closes after
            // the configured time without input.
            _HideAdjustOsdTimer.Start();
        }

        /// <summary>
        /// While no calibration utility is running, the calibrate and reset rows follow the touch
        /// screen status label; while one runs, both are hidden and disabled until its Exited event
        /// re-evaluates them.
        /// </summary>
        private void SetCalibrateTouchScreenButtonVisibility()
        {
            var touchScreenCalibrationProcesses = GetTouchScreenCalibrationProcesses();
            if (touchScreenCalibrationProcesses.Length == 0)
            {
                // "a" is the status text SetTouchReportingState writes when reporting is enabled,
                // so this tests that state through the label.
                bool visible = (lblTouchScreenStatus.Text == "a");

                lblCalibrateTouchScreen.Visible = visible;
                lblCalibrateTouchScreen.Enabled = visible;
                lblResetTouchScreenCalibration.Enabled = visible;
                lblResetTouchScreenCalibration.Visible = visible;
            }
            else
            {
                lblCalibrateTouchScreen.Visible = false;
                lblCalibrateTouchScreen.Enabled = false;
                lblResetTouchScreenCalibration.Enabled = false;
                lblResetTouchScreenCalibration.Visible = false;

                // Every call subscribes on freshly fetched Process objects, so each running
                // instance reports its own exit.
                for (int i = 0; i < touchScreenCalibrationProcesses.Length; ++i)
                {
                    var touchScreenCalibrationProcess = touchScreenCalibrationProcesses[i];

                    touchScreenCalibrationProcess.EnableRaisingEvents = true;
                    touchScreenCalibrationProcess.Exited += touchScreenCalibrationProcess_Exited;
                }
            }
        }

        /// <summary>
        /// Raised on a thread pool thread when a watched calibration process ends.
        /// </summary>
        void touchScreenCalibrationProcess_Exited(object sender, EventArgs e)
        {
            // Marshalled to the UI thread because the method changes label visibility.
            Invoke(new System.Threading.ThreadStart(() => 
                {
                    SetCalibrateTouchScreenButtonVisibility();
                }));

            // The process was kept only to raise this event, so its handle is released now.
            ((Process)sender).Dispose();
        }

        /// <summary>
        /// Index into _SelectableItems; the setter does no range check, so callers must pass 0 to
        /// Length - 1.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return (_SelectedIndex);
            }
            set
            {
                if (_SelectedIndex != value)
                {
                    _SelectedIndex = value;

                    // Every label of the chosen row gets Selected set to true and all labels of
                    // the other rows get false, so exactly one row is highlighted.
                    for (int i = 0; i < _SelectableItems.Length; i++)
                    {
                        bool selected = (i == _SelectedIndex);

                        for (int j = 0; j < _SelectableItems[i].Length; j++)
                        {
                            _SelectableItems[i][j].Selected = selected;
                        }
                    }

                    OnSelectedIndexChanged();
                }
            }
        }

        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Used by the setter after the new index is applied, so handlers can read the new row.
        /// </summary>
        protected void OnSelectedIndexChanged()
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, new EventArgs());
        }

        /// <summary>
        /// Centres whichever groups are visible inside the form, with layout suspended until all
        /// locations are set.
        /// </summary>
        private void PositionOsd()
        {
            SuspendLayout();
            try
            {
                if (tblAdjustOsd.Visible)
                {
                    // Integer halves of the spare space; for example a 1024 wide form and the 657
                    // wide table give an x of 183.
                    tblAdjustOsd.Location = new Point((Width - tblAdjustOsd.Width) / 2, (Height - tblAdjustOsd.Height) / 2);
                }

                if (lblShutdown.Visible)
                {
                    if (lblReleasePowerKey.Visible && lblContinueHoldingPowerKey.Visible)
                    {
                        // The block spans five label heights: the shutdown label, a two-label gap,
                        // and the two hint labels; with 45 pixel labels that is 225 pixels centred
                        // vertically.
                        int combinedControlHeight = (lblShutdown.Height * 5);
                        lblShutdown.Location = new Point((Width - lblShutdown.Width) / 2, (Height - combinedControlHeight) / 2);
                        // Placed two label heights below the shutdown label, with the
                        // continue-holding label directly under it.
                        lblReleasePowerKey.Location = new Point(lblShutdown.Left, lblShutdown.Bottom + 2 * lblShutdown.Height);
                        lblContinueHoldingPowerKey.Location = new Point(lblReleasePowerKey.Left, lblReleasePowerKey.Bottom);

                    }
                    else
                    {
                        lblShutdown.Location = new Point((Width - lblShutdown.Width) / 2, (Height - lblShutdown.Height) / 2);
                    }
                }
            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// Assigning a different controller raises CipControllerChanged; assigning the same one
        /// again does nothing.
        /// </summary>
        public ICipController CipController
        {
            get
            {
                return _CipController;
            }
            set
            {
                if (_CipController != value)
                {
                    _CipController = value;

                    if (CipControllerChanged != null)
                        CipControllerChanged(this, new EventArgs());
                }
            }
        }
        private ICipController _CipController = null;

        public event EventHandler CipControllerChanged;

        /// <summary>
        /// Handles the end of a power key press according to the current state and the press
        /// length.
        /// </summary>
        public void PowerKeyReleased(int millisecondsKeyPressed)
        {
            switch (_OsdState)
            {
                case OsdStates.NoOsd:
                    // A short press with the display hidden refreshes the cached values from the
                    // controller, if one is set, before opening the menu.
                    if (IsShortKeyPress(millisecondsKeyPressed))
                    {
                        if (_CipController != null)
                        {
                            BacklightLevel = _CipController.GetScreenBacklightLevelConfig();
                            KeypadBacklightLevel = _CipController.GetKeypadBacklightLevelConfig();
                            KeyBeepEnabled = (_CipController.GetKeyBeepMaskConfig()[0][0] == KeyBeepType.KeyPress);
                        }
                        OsdState = OsdStates.AdjustmentOsd;
                    }
                    break;

                case OsdStates.ShutdownOsd:
                    // Releasing during the countdown cancels it unless ShuttingDown was already
                    // reached; once shutdown has begun the notice stays until its timeout timer
                    // fires.
                    if (!ShuttingDown)
                        OsdState = OsdStates.ShutdownCancelledOsd;
                    break;

                case OsdStates.AdjustmentOsd:
                    // Closing on a short press is optional and set by configuration; ShuttingDown
                    // is cleared so the shutdown label text is blanked too.
                    if (_ShortPowerKeyPressClosesAdjustmentOsd && IsShortKeyPress(millisecondsKeyPressed))
                    {
                        ShuttingDown = false;
                        OsdState = OsdStates.NoOsd;
                    }
                    break;
            }
        }

        /// <summary>
        /// Called while the power key is held, with the remaining countdown and how long the key
        /// has been down so far.
        /// </summary>
        public void PowerKeyPressed(int millisecondsUntilShutdown, int millisecondsKeyPressed)
        {
            switch (_OsdState)
            {
                case OsdStates.NoOsd:
                    if (IsLongKeyPress(millisecondsKeyPressed))
                    {
                        // The countdown is set before the state change so ShowShutdownOsd shows
                        // the right text; a value under 100 already switches to the shutting down
                        // message here.
                        ShutdownInMilliseconds = millisecondsUntilShutdown;
                        OsdState = OsdStates.ShutdownOsd;
                    }
                    break;

                case OsdStates.ShutdownOsd:
                    // Further reports only update the countdown text until ShuttingDown is
                    // reached.
                    if (!ShuttingDown)
                        UpdateTimeToShutdown(millisecondsUntilShutdown);
                    break;

                case OsdStates.AdjustmentOsd:
                    if (IsLongKeyPress(millisecondsKeyPressed))
                    {
                        ShutdownInMilliseconds = millisecondsUntilShutdown;
                        OsdState = OsdStates.ShutdownOsd;
                    }
                    break;
            }
        }

        /// <summary>
        /// Strictly below the threshold; a press equal to it is not short.
        /// </summary>
        private bool IsShortKeyPress(int durationInMilliSeconds)
        {
            return (durationInMilliSeconds < _ShortPowerKeyPressThreshold);
        }

        /// <summary>
        /// Strictly above the threshold; a press equal to it is not long.
        /// </summary>
        private bool IsLongKeyPress(int durationInMilliSeconds)
        {
            return (durationInMilliSeconds > _LongPowerKeyPressThreshold);
        }
        
        /// <summary>
        /// Changes the screen backlight only while the adjustment menu is shown.
        /// </summary>
        private void UpdateBacklightLevel(byte backlightLevel)
        {
            switch (_OsdState)
            {
                case OsdStates.AdjustmentOsd:
                    BacklightLevel = backlightLevel;
                    break;
            }
        }

        /// <summary>
        /// Changes the countdown only while the shutdown display is shown.
        /// </summary>
        private void UpdateTimeToShutdown(int millisecondsUntilShutdown)
        {
            switch (_OsdState)
            {
                case OsdStates.ShutdownOsd:
                    ShutdownInMilliseconds = millisecondsUntilShutdown;
                    break;
            }
        }

        /// <summary>
        /// Each wheel event restarts the idle timeout so the menu stays open while it is being
        /// adjusted.
        /// </summary>
        void OsdForm_MouseWheel(object sender, MouseEventArgs e)
        {
            switch (_OsdState)
            {
                case OsdStates.AdjustmentOsd:
                    {
                        _HideAdjustOsdTimer.Stop();
                        // One notch is 120 units, so 240 becomes +2 and -120 becomes -1; a partial
                        // notch below 120 becomes 0 and changes nothing.
                        PerformAdjustment(e.Delta / 120);
                        _HideAdjustOsdTimer.Start();
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the brightness and keypad backlight rows take a numeric adjustment; on any other
        /// row the delta is ignored. The setters clamp, so 98 plus 3 becomes 100.
        /// </summary>
        private void PerformAdjustment(int delta)
        {
            var control = _SelectableItems[_SelectedIndex][0];

            if (control == lblBrightness)
            {
                BacklightLevel += delta;
            }
            else if (control == lblKeypadBacklight)
            {
                KeypadBacklightLevel += delta;
            }
        }

        private bool _ShuttingDown = false;
        /// <summary>
        /// Marks the point where the countdown has run out; only this class can set it.
        /// </summary>
        public bool ShuttingDown
        {
            get
            {
                return _ShuttingDown;
            }
            private set
            {
                if (_ShuttingDown != value)
                {
                    _ShuttingDown = value;

                    // Turning it on shows both hint labels and arms the timeout that hides the
                    // display; turning it off blanks the label and stops that timer.
                    if (_ShuttingDown)
                    {
                        lblShutdown.Text = "Shutting down...";
                        lblContinueHoldingPowerKey.Visible = true;
                        lblReleasePowerKey.Visible = true;
                        PositionOsd();

                        _HideShutdownOsdTimeoutTimer.Start();
                    }
                    else
                    {
                        lblShutdown.Text = "";
                        _HideShutdownOsdTimeoutTimer.Stop();
                    }
                }
            }
        }

        private int _ShutdownInMilliseconds;
        /// <summary>
        /// Remaining time in milliseconds; setting the current value again changes nothing, which
        /// HideOsd relies on by resetting it to 0.
        /// </summary>
        public int ShutdownInMilliseconds
        {
            get
            {
                return _ShutdownInMilliseconds;
            }
            set
            {
                if (_ShutdownInMilliseconds != value)
                {
                    _ShutdownInMilliseconds = value;

                    // Under 100 ms counts as expired and starts the shutting down message rather
                    // than a zero-second countdown.
                    if (_ShutdownInMilliseconds < 100)
                    {
                        ShuttingDown = true;
                    }
                    else
                    {
                        // A countdown value still arriving means the key is held, so a pending
                        // timeout hide is cancelled.
                        _HideShutdownOsdTimeoutTimer.Stop();

                        // Whole seconds rounded up by adding one: 3500 shows 4, 2999 shows 3, and
                        // anything from 100 to 999 shows 1.
                        lblShutdown.Text = string.Format("Hold Power Key to Shutdown in {0} Seconds.", _ShutdownInMilliseconds / 1000 + 1);
                    }
                }
            }
        }

        private bool _TouchScreenEnabled = false;
        /// <summary>
        /// Caches the touch reporting state and applies it through SetTouchReportingState; a
        /// failure there is logged as a warning.
        /// </summary>
        public bool TouchScreenEnabled
        {
            get
            {
                return _TouchScreenEnabled;
            }
            set
            {
                if (_TouchScreenEnabled != value)
                {
                    try
                    {
                        // The field is written before the hardware call, so after a logged failure
                        // it still holds the requested value.
                        _TouchScreenEnabled = value;
                        SetTouchReportingState(_TouchScreenEnabled);
                    }
                    catch (Exception exception)
                    {
                        var message = string.Format("An exception was thrown in OsdForm.TouchScreenEnabled: {0}\r\n{1}",
                            exception.Message, exception.StackTrace);
                        OsdController.TraceFilter.WriteLine(TraceLevel.Warning, message);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the status label, re-evaluates the calibration rows and shows or hides the touch
        /// beep row, then sends the state to each detected screen.
        /// </summary>
        private void SetTouchReportingState(bool enabled)
        {
            if( enabled == true )
            {
                lblTouchScreenStatus.Text = "a";
            }
            else
            {
                lblTouchScreenStatus.Text = "";
            }

            // Must run after the label text changes, because the calibration rows read their
            // visibility from that label.
            SetCalibrateTouchScreenButtonVisibility();

            // Disabling the touch beep row also makes Up and Down skip it.
            lblTouchBeep.Enabled = enabled;
            lblTouchBeep.Visible = enabled;
            lblTouchBeepStatus.Enabled = enabled;
            lblTouchBeepStatus.Visible = enabled;

            if (_TouchScreens != null)
            {
                // Screens are addressed by index 0 to Length - 1; nothing is sent while
                // _TouchScreens is null or empty.
                for (uint monitorNumber = 0; monitorNumber < _TouchScreens.Length; ++monitorNumber)
                {
                    _EloTouchScreenInterface.EloSetTouchReportingState(enabled, monitorNumber);       
                }
            }
        }

        private int _BacklightLevel;
        /// <summary>
        /// Screen backlight in percent, clamped to 0 to 100 so the byte cast below keeps the value.
        /// </summary>
        public int BacklightLevel
        {
            get
            {
                return _BacklightLevel;
            }
            set
            {
                // Clamping happens before the comparison, so pushing past a limit when already at
                // it causes no hardware call.
                if (value < 0) value = 0;
                if (value > 100) value = 100;

                if (_BacklightLevel != value)
                {
                    try
                    {
                        // The controller is written first; if it throws, the cached value,
                        // progress bar and label keep their old state and the exception is logged.
                        if (_CipController != null) _CipController.SetScreenBacklightLevel((byte)value);
                        _BacklightLevel = value;

                        prgBrightness.Value = _BacklightLevel;
                        lblBrightnessStatus.Text = _BacklightLevel.ToString() + "%";
                    }
                    catch (Exception exception)
                    {
                        var message = string.Format("An exception was thrown in OsdForm.BacklightLevel: {0}\r\n{1}",
                            exception.Message, exception.StackTrace);
                        OsdController.TraceFilter.WriteLine(TraceLevel.Warning, message);
                    }
                }
            }
        }

        private int _KeypadBacklightLevel;
        /// <summary>
        /// Keypad backlight in percent, with the same clamping, write-first order and logging as
        /// BacklightLevel.
        /// </summary>
        public int KeypadBacklightLevel
        {
            get
            {
                return _KeypadBacklightLevel;
            }
            set
            {
                if (value < 0) value = 0;
                if (value > 100) value = 100;

                if (_KeypadBacklightLevel != value)
                {
                    try
                    {
                        if (_CipController != null) _CipController.SetKeypadBacklightLevel((byte)value);
                        _KeypadBacklightLevel = value;

                        prgKeypadBacklight.Value = _KeypadBacklightLevel;
                        lblKeypadBacklightStatus.Text = _KeypadBacklightLevel.ToString() + "%";
                    }
                    catch (Exception exception)
                    {
                        var message = string.Format("An exception was thrown in OsdForm.KeypadBacklightLevel: {0}\r\n{1}",
                            exception.Message, exception.StackTrace);
                        OsdController.TraceFilter.WriteLine(TraceLevel.Warning, message);
                    }
                }
            }
        }

        private bool _KeyBeepEnabled = false;
        /// <summary>
        /// Key beep on or off, sent to the controller as a full mask; the status label shows "a"
        /// when on and is blank when off.
        /// </summary>
        public bool KeyBeepEnabled
        {
            get
            {
                return (_KeyBeepEnabled);
            }
            set
            {
                if (_KeyBeepEnabled != value)
                {
                    // All sixteen entries get the same type, so turning the beep off clears every
                    // key.
                    var keyBeepType = value ? KeyBeepType.KeyPress : KeyBeepType.None;

                    for (int i = 0; i < 4; i++)
                    {
                        for (int j = 0; j < 4; j++)
                            _KeyBeepMask[i][j] = keyBeepType;
                    }

                    // When on, entry [1][3] is set to Notification instead of KeyPress.
                    if (value)
                        _KeyBeepMask[1][3] = KeyBeepType.Notification;

                    try
                    {
                        // The cached flag and label change only after the controller accepts the
                        // mask; on failure the exception is logged.
                        if (_CipController != null) _CipController.SetKeyBeepMask(_KeyBeepMask);
                        _KeyBeepEnabled = value;

                        if (_KeyBeepEnabled)
                            lblKeyBeepStatus.Text = "a";
                        else
                            lblKeyBeepStatus.Text = "";
                            
                    }
                    catch (Exception exception)
                    {
                        var message = string.Format("An exception was thrown in OsdForm.KeyBeepEnabled: {0}\r\n{1}",
                            exception.Message, exception.StackTrace);
                        OsdController.TraceFilter.WriteLine(TraceLevel.Warning, message);
                    }
                }
            }
        }

        /// <summary>
        /// Reads and writes the BeepFlag of the beep info loaded from the first touch screen;
        /// without that info it reads false and ignores writes.
        /// </summary>
        public bool TouchBeepEnabled
        {
            get
            {
                if (_TouchBeepInfo == null)
                    return false;

                return _TouchBeepInfo.BeepFlag;
            }
            set
            {
                if (_TouchBeepInfo == null) return;

                if (_TouchBeepInfo.BeepFlag != value)
                {
                    _TouchBeepInfo.BeepFlag = value;

                    SetTouchBeep(_TouchBeepInfo);
                }                
            }
        }

        /// <summary>
        /// Shows the beep state on the status label and writes the beep info to each detected
        /// screen; with no screens only the label is updated.
        /// </summary>
        private void SetTouchBeep(BeepInfo beepInfo)
        {
            if (beepInfo == null)
                throw new ArgumentNullException("beepInfo is null");

            if (_TouchBeepInfo.BeepFlag)
            {
                lblTouchBeepStatus.Text = "a";
            }
            else
            {
                lblTouchBeepStatus.Text = "";
            }

            if (_TouchScreens == null || _TouchScreens.Length == 0)
            {
                return;
            }

            for (uint monitorNumber = 0; monitorNumber < _TouchScreens.Length; ++monitorNumber)
            {
                _EloTouchScreenInterface.EloSetBeep(_TouchBeepInfo, monitorNumber);
            }
        }

        /// <summary>
        /// The calibration utility is looked for in the Windows system directory.
        /// </summary>
        private string _TouchScreenCalibrationUtilityPath = System.IO.Path.Combine(
            Environment.SystemDirectory, 
            "EloVA.exe");

        /// <summary>
        /// Loaded in OsdForm_CipControllerChanged only when a touch screen is found; stays null
        /// otherwise.
        /// </summary>
        private BeepInfo _TouchBeepInfo = null;

        private bool TouchScreenCalibrationUtilityExists
        {
            get
            {
                return File.Exists(_TouchScreenCalibrationUtilityPath);
            }
        }

        /// <summary>
        /// The returned Process objects are owned by the caller, which must dispose them or keep
        /// them for their Exited event.
        /// </summary>
        private Process[] GetTouchScreenCalibrationProcesses()
        {
            return Process.GetProcessesByName("EloVA");
        }

        private bool TouchScreenCalibrationProcessExists
        {
            get
            {
                // The processes are only counted, so their handles are released at once.
                var touchScreenCalibrationProcesses = GetTouchScreenCalibrationProcesses();
                foreach (var touchScreenCalibrationProcess in touchScreenCalibrationProcesses)
                    touchScreenCalibrationProcess.Dispose();

                return touchScreenCalibrationProcesses.Length != 0;
            }
        }

        /// <summary>
        /// Runs the calibration utility if it exists and is not already running, keeping it topmost
        /// and this form hidden until it exits; this call blocks the UI thread until then.
        /// </summary>
        public void CalibrateTouchScreen()
        {
            if (TouchScreenCalibrationUtilityExists)
            {
                if (TouchScreenCalibrationProcessExists)
                    return;

                // This is to allow all other applications to remain running/active, but to be able to 
                // launch and bring to the front the touch screen calibration application.

                var process = Process.Start(_TouchScreenCalibrationUtilityPath);
                // Stops the Leave handler and refocus timer from pulling this form back over the
                // utility.
                _GrabFocus = false;
                
                // Waits until the utility's window exists, so MainWindowHandle refers to it.
                process.WaitForInputIdle();
                IntPtr mainWindowHandle = process.MainWindowHandle;
                // Moves the utility to the topmost band without changing its position or size.
                WindowOperations.SetWindowPos(mainWindowHandle, WindowOperations.HWND_TOPMOST, 0, 0, 0, 0, 
                    WindowOperations.SWP_NOMOVE | WindowOperations.SWP_NOSIZE);
                
                Hide();

                // The form's own message processing waits here until the utility ends.
                process.WaitForExit();
                process.Dispose();

                // Focus grabbing is restored and the form shown again once the utility has closed.
                _GrabFocus = true;
                
                Show();
            }
        }

        /// <summary>
        /// Lets subscribers see, and through the ref parameter change, each window message before
        /// the base form handles it.
        /// </summary>
        public event WndProcDelegate WindowsMessageReceived;

        public static TraceFilter WindowsMessageLoopTraceFilter = new TraceFilter("WindowsMessageLoop", "WindowsMessageLoop");

        /// <summary>
        /// Logs each message at verbose trace level, then raises WindowsMessageReceived, then
        /// passes the message to the base form.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (WindowsMessageLoopTraceFilter.TraceSwitch.TraceVerbose)
            {
                string verboseMessage = string.Format("m.Msg: 0x{0}, m.LParam: 0x{1}, m.WParam: 0x{2}",
                   m.Msg.ToString("X8"), m.LParam.ToString("X8"), m.WParam.ToString("X8"));
                WindowsMessageLoopTraceFilter.WriteLine(verboseMessage);
            }

            if (WindowsMessageReceived != null)
                WindowsMessageReceived(ref m);

            base.WndProc(ref m);
        }

        /// <summary>
        /// Handles menu keys while the adjustment menu is shown: Return turns on or runs the
        /// selected row, Escape turns it off, and Up and Down move the selection.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            // Keys act on the menu only, as the rotary does. Outside it they would start the close
            // timer and run the rows' actions.
            if (m.Msg == (int)WindowOperations.WindowMessage.WM_KEYDOWN && _OsdState == OsdStates.AdjustmentOsd)
            {
                // Stopped here and restarted after the key is handled, so each key press restarts
                // the idle timeout.
                _HideAdjustOsdTimer.Stop();

                try
                {
                    // WParam of WM_KEYDOWN carries the virtual key code, which maps onto the Keys
                    // values.
                    switch ((Keys)(m.WParam.ToInt32()))
                    {
                        case Keys.Return:
                            {
                                // Rows not listed here, such as the backlight rows, do nothing on
                                // Return.
                                var control = _SelectableItems[_SelectedIndex][0];
                                if (control == lblTouchScreen)
                                {
                                    TouchScreenEnabled = true;
                                }
                                else if (control == lblKeyBeep)
                                {
                                    KeyBeepEnabled = true;
                                }
                                else if (control == lblCalibrateTouchScreen)
                                {
                                    CalibrateTouchScreen();
                                }
                                else if (control == lblTouchBeep)
                                {
                                    TouchBeepEnabled = true;
                                }
                                else if (control == lblResetTouchScreenCalibration)
                                {
                                    ResetTouchScreenCalibration();
                                }
                                else if (control == lblExit)
                                {
                                    OsdState = OsdStates.NoOsd;
                                }
                                break;
                            }
                        // Escape has no action for the calibration rows, so it only turns options
                        // off or leaves the menu.
                        case Keys.Escape:
                            {
                                var control = _SelectableItems[_SelectedIndex][0];
                                if (control == lblTouchScreen)
                                {
                                    TouchScreenEnabled = false;
                                }
                                else if (control == lblKeyBeep)
                                {
                                    KeyBeepEnabled = false;
                                }
                                else if (control == lblTouchBeep)
                                {
                                    TouchBeepEnabled = false;
                                }
                                else if (control == lblExit)
                                {
                                    OsdState = OsdStates.NoOsd;
                                }

                                break;
                            }
                        case Keys.Down:
                            {
                                int newIndex = _SelectedIndex;
                                do
                                {
                                    // Wraps from the last row to 0 and repeats until it finds a
                                    // row whose first label is enabled; lblExit is never disabled
                                    // in this class, so the search stops at the latest there.
                                    newIndex = (newIndex + 1) % _SelectableItems.Length;
                                }
                                while (!_SelectableItems[newIndex][0].Enabled);
                                SelectedIndex = newIndex;
                                break;
                            }
                        case Keys.Up:
                            {
                                int newIndex = _SelectedIndex;
                                do
                                {
                                    // Adding Length before subtracting keeps the value positive:
                                    // with 8 rows, index 0 moves to (0 + 8 - 1) % 8 = 7.
                                    newIndex = (newIndex + _SelectableItems.Length - 1) % _SelectableItems.Length;
                                }
                                while (!_SelectableItems[newIndex][0].Enabled);
                                SelectedIndex = newIndex;
                                break;
                            }
                        // Left and Right are accepted but have no action.
                        case Keys.Left:
                            {
                                break;
                            }
                        case Keys.Right:
                            {
                                break;
                            }
                        default:
                            break;
                    }
                }
                catch (Exception exception)
                {
                    var message = string.Format("An exception was thrown in OsdForm.TouchScreenStatus: {0}\r\n{1}",
                        exception.Message, exception.StackTrace);
                    OsdController.TraceFilter.WriteLine(TraceLevel.Warning, message);
                }

                // Restarted even after an exception, so a failed action does not leave the menu
                // open forever.
                _HideAdjustOsdTimer.Start();
            }

            // The message is never consumed, so every key still reaches its normal target.
            return (false);
        }

        /// <summary>
        /// Writes calibration data that deletes the stored calibration, using fixed scale values
        /// chosen by the primary screen width; nothing happens without a touch screen or at an
        /// unlisted resolution.
        /// </summary>
        private void ResetTouchScreenCalibration()
        {
            if (_TouchScreens == null || _TouchScreens.Length == 0)
            {
                // No touch screen, no calibration!
                return;
            }

            int xResolution = Screen.PrimaryScreen.Bounds.Width;
            int yResolution = Screen.PrimaryScreen.Bounds.Height;

            CalibrationInfo calibrationData = new CalibrationInfo();

            // CALREGISTRY_DELETE is the mode that removes the stored calibration instead of saving
            // one.
            calibrationData.CalMode = RegistryOp.CALREGISTRY_DELETE;
            // Monitor number taken from the first detected touch screen.
            calibrationData.MonitorNumber = (int)_TouchScreens[0];
            calibrationData.VDeskMode = (int)DesktopMembership.MIXED;
            calibrationData.xRes = xResolution;
            calibrationData.yRes = yResolution;
            calibrationData.xMonLocn = 0;
            calibrationData.yMonLocn = 0;
            calibrationData.xVirtScrCoord = 0;
            calibrationData.yVirtScrCoord = 0;
            calibrationData.nScrDx = 0xBFFF;
            calibrationData.nScrDy = 0xBFFF;
            calibrationData.nOffsetX = 0;
            calibrationData.nOffsetY = 0;

            // Only widths of 1024 and 800 are handled; at 800 the values also depend on
            // IsBlackBoxPC.
            switch (xResolution)
            {
                case 1024:
                    calibrationData.nEloDx = 3077;
                    calibrationData.nEloDy = 2784;
                    break;

                case 800:
                    if (IsBlackBoxPC)
                    {
                        calibrationData.nEloDx = 3060;
                        calibrationData.nEloDy = 2762;
                    }
                    else
                    {
                        calibrationData.nEloDx = 3087;
                        calibrationData.nEloDy = 2865;
                    }
                    break;

                // Any other width leaves the existing calibration untouched.
                default:
                    // Screen Resolution not supported!!
                    return;
            }

            _EloTouchScreenInterface.EloSetCalibrationData(calibrationData, 0);
        }

        /// <summary>
        /// Idle timeout for the menu: the display is hidden after the configured time without
        /// input.
        /// </summary>
        private void _HideAdjustOsdTimer_Tick(object sender, EventArgs e)
        {
            ShuttingDown = false;
            OsdState = OsdStates.NoOsd;
        }

        /// <summary>
        /// Ends the cancelled notice after its configured time.
        /// </summary>
        private void _HideShutdownCancelledOsdTimer_Tick(object sender, EventArgs e)
        {
            ShuttingDown = false;
            OsdState = OsdStates.NoOsd;
        }

        /// <summary>
        /// Hides the display once shutdown has begun and the configured time has passed; it does
        /// not run during a countdown because ShutdownInMilliseconds stops it.
        /// </summary>
        private void _HideShutdownOsdTimeoutTimer_Tick(object sender, EventArgs e)
        {
            ShuttingDown = false;
            OsdState = OsdStates.NoOsd;
        }


        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// True while the form should force itself to the foreground; CalibrateTouchScreen clears
        /// it while the utility runs.
        /// </summary>
        bool _GrabFocus = true;
        public bool GrabFocus
        {
            get
            {
                return _GrabFocus;
            }
            set
            {
                _GrabFocus = value;
            }
        }

        /// <summary>
        /// Pulls focus back when it leaves the form, unless grabbing is switched off.
        /// </summary>
        private void OsdForm_Leave(object sender, EventArgs e)
        {
            if( _GrabFocus )
            {
                SetForegroundWindow(this.Handle);
                Activate();
            }
        }

        /// <summary>
        /// Runs while the form is visible, at the designer's default Interval of 100 ms since none
        /// is set, and brings the form back to the foreground when grabbing is on.
        /// </summary>
        private void _ActivateTimer_Tick(object sender, EventArgs e)
        {
            if( _GrabFocus )
            {
                SetForegroundWindow(this.Handle);
                Activate();
            }
        }
    }
}
