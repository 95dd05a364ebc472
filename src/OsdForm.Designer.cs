namespace Torrimex.OSD
{
    partial class OsdForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblInstructions = new System.Windows.Forms.TableLayoutPanel();
            this.lblMenuInstructions = new System.Windows.Forms.Label();
            this.pbxPower = new System.Windows.Forms.PictureBox();
            this.pbxTick = new System.Windows.Forms.PictureBox();
            this.pbxCross = new System.Windows.Forms.PictureBox();
            this.pbxRotary = new System.Windows.Forms.PictureBox();
            this.lblPowerKeyAction = new System.Windows.Forms.Label();
            this.lblTickAction = new System.Windows.Forms.Label();
            this.lblCrossAction = new System.Windows.Forms.Label();
            this.lblRotateAction = new System.Windows.Forms.Label();
            this.lblUpDownAction = new System.Windows.Forms.Label();
            this.pbxUpDown = new System.Windows.Forms.PictureBox();
            this.tblAdjustOsd = new System.Windows.Forms.TableLayoutPanel();
            this.lblResetTouchScreenCalibration = new GradientLabel();
            this.lblTouchBeepStatus = new GradientLabel();
            this.lblTouchBeep = new GradientLabel();
            this.lblExit = new GradientLabel();
            this.lblCalibrateTouchScreen = new GradientLabel();
            this.pnlKeypadBacklightProgressBar = new GradientPanel();
            this.prgKeypadBacklight = new ProgressBar();
            this.lblBrightness = new GradientLabel();
            this.lblBrightnessStatus = new GradientLabel();
            this.lblTouchScreen = new GradientLabel();
            this.lblTouchScreenStatus = new GradientLabel();
            this.lblKeypadBacklight = new GradientLabel();
            this.lblKeypadBacklightStatus = new GradientLabel();
            this.lblKeyBeep = new GradientLabel();
            this.lblKeyBeepStatus = new GradientLabel();
            this.pnlBrightnessProgressBar = new GradientPanel();
            this.prgBrightness = new ProgressBar();
            this._HideEnablingTouchScreenLabelTimer = new System.Windows.Forms.Timer(this.components);
            this._HideAdjustOsdTimer = new System.Windows.Forms.Timer(this.components);
            this._HideShutdownCancelledOsdTimer = new System.Windows.Forms.Timer(this.components);
            this._HideShutdownOsdTimeoutTimer = new System.Windows.Forms.Timer(this.components);
            this._ActivateTimer = new System.Windows.Forms.Timer(this.components);
            this.lblReleasePowerKey = new GradientLabel();
            this.lblContinueHoldingPowerKey = new GradientLabel();
            this.lblShutdown = new GradientLabel();
            this.tblInstructions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCross)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRotary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUpDown)).BeginInit();
            this.tblAdjustOsd.SuspendLayout();
            this.pnlKeypadBacklightProgressBar.SuspendLayout();
            this.pnlBrightnessProgressBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblInstructions
            // 
            this.tblInstructions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblInstructions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tblInstructions.ColumnCount = 2;
            this.tblInstructions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblInstructions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblInstructions.Controls.Add(this.lblMenuInstructions, 0, 0);
            this.tblInstructions.Controls.Add(this.pbxPower, 0, 5);
            this.tblInstructions.Controls.Add(this.pbxTick, 0, 4);
            this.tblInstructions.Controls.Add(this.pbxCross, 0, 3);
            this.tblInstructions.Controls.Add(this.pbxRotary, 0, 2);
            this.tblInstructions.Controls.Add(this.lblPowerKeyAction, 1, 5);
            this.tblInstructions.Controls.Add(this.lblTickAction, 1, 4);
            this.tblInstructions.Controls.Add(this.lblCrossAction, 1, 3);
            this.tblInstructions.Controls.Add(this.lblRotateAction, 1, 2);
            this.tblInstructions.Controls.Add(this.lblUpDownAction, 1, 1);
            this.tblInstructions.Controls.Add(this.pbxUpDown, 0, 1);
            this.tblInstructions.Location = new System.Drawing.Point(316, 323);
            this.tblInstructions.Name = "tblInstructions";
            this.tblInstructions.RowCount = 6;
            this.tblInstructions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblInstructions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblInstructions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblInstructions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblInstructions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblInstructions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblInstructions.Size = new System.Drawing.Size(338, 247);
            this.tblInstructions.TabIndex = 8;
            // 
            // lblMenuInstructions
            // 
            this.lblMenuInstructions.AutoSize = true;
            this.lblMenuInstructions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(46)))), ((int)(((byte)(48)))));
            this.tblInstructions.SetColumnSpan(this.lblMenuInstructions, 2);
            this.lblMenuInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMenuInstructions.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuInstructions.ForeColor = System.Drawing.Color.White;
            this.lblMenuInstructions.Location = new System.Drawing.Point(1, 1);
            this.lblMenuInstructions.Margin = new System.Windows.Forms.Padding(1);
            this.lblMenuInstructions.Name = "lblMenuInstructions";
            this.lblMenuInstructions.Size = new System.Drawing.Size(336, 48);
            this.lblMenuInstructions.TabIndex = 16;
            this.lblMenuInstructions.Text = "Menu Instructions:";
            this.lblMenuInstructions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbxPower
            // 
            this.pbxPower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(46)))), ((int)(((byte)(48)))));
            this.pbxPower.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbxPower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxPower.InitialImage = null;
            this.pbxPower.Location = new System.Drawing.Point(4, 254);
            this.pbxPower.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.pbxPower.Name = "pbxPower";
            this.pbxPower.Size = new System.Drawing.Size(165, 42);
            this.pbxPower.TabIndex = 15;
            this.pbxPower.TabStop = false;
            // 
            // pbxTick
            // 
            this.pbxTick.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(46)))), ((int)(((byte)(48)))));
            this.pbxTick.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbxTick.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxTick.InitialImage = null;
            this.pbxTick.Location = new System.Drawing.Point(1, 201);
            this.pbxTick.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.pbxTick.Name = "pbxTick";
            this.pbxTick.Size = new System.Drawing.Size(168, 48);
            this.pbxTick.TabIndex = 14;
            this.pbxTick.TabStop = false;
            // 
            // pbxCross
            // 
            this.pbxCross.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(46)))), ((int)(((byte)(48)))));
            this.pbxCross.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbxCross.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxCross.InitialImage = null;
            this.pbxCross.Location = new System.Drawing.Point(1, 151);
            this.pbxCross.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.pbxCross.Name = "pbxCross";
            this.pbxCross.Size = new System.Drawing.Size(168, 48);
            this.pbxCross.TabIndex = 13;
            this.pbxCross.TabStop = false;
            // 
            // pbxRotary
            // 
            this.pbxRotary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(46)))), ((int)(((byte)(48)))));
            this.pbxRotary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbxRotary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxRotary.InitialImage = null;
            this.pbxRotary.Location = new System.Drawing.Point(1, 101);
            this.pbxRotary.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.pbxRotary.Name = "pbxRotary";
            this.pbxRotary.Size = new System.Drawing.Size(168, 48);
            this.pbxRotary.TabIndex = 12;
            this.pbxRotary.TabStop = false;
            // 
            // lblPowerKeyAction
            // 
            this.lblPowerKeyAction.AutoSize = true;
            this.lblPowerKeyAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(46)))), ((int)(((byte)(48)))));
            this.lblPowerKeyAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPowerKeyAction.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPowerKeyAction.ForeColor = System.Drawing.Color.White;
            this.lblPowerKeyAction.Location = new System.Drawing.Point(169, 254);
            this.lblPowerKeyAction.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblPowerKeyAction.Name = "lblPowerKeyAction";
            this.lblPowerKeyAction.Size = new System.Drawing.Size(165, 42);
            this.lblPowerKeyAction.TabIndex = 10;
            this.lblPowerKeyAction.Text = "Hold to Shutdown";
            this.lblPowerKeyAction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTickAction
            // 
            this.lblTickAction.AutoSize = true;
            this.lblTickAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(46)))), ((int)(((byte)(48)))));
            this.lblTickAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTickAction.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTickAction.ForeColor = System.Drawing.Color.White;
            this.lblTickAction.Location = new System.Drawing.Point(169, 201);
            this.lblTickAction.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.lblTickAction.Name = "lblTickAction";
            this.lblTickAction.Size = new System.Drawing.Size(168, 48);
            this.lblTickAction.TabIndex = 7;
            this.lblTickAction.Text = "Enable";
            this.lblTickAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCrossAction
            // 
            this.lblCrossAction.AutoSize = true;
            this.lblCrossAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(46)))), ((int)(((byte)(48)))));
            this.lblCrossAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCrossAction.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCrossAction.ForeColor = System.Drawing.Color.White;
            this.lblCrossAction.Location = new System.Drawing.Point(169, 151);
            this.lblCrossAction.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.lblCrossAction.Name = "lblCrossAction";
            this.lblCrossAction.Size = new System.Drawing.Size(168, 48);
            this.lblCrossAction.TabIndex = 5;
            this.lblCrossAction.Text = "Disable";
            this.lblCrossAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRotateAction
            // 
            this.lblRotateAction.AutoSize = true;
            this.lblRotateAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(46)))), ((int)(((byte)(48)))));
            this.lblRotateAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRotateAction.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRotateAction.ForeColor = System.Drawing.Color.White;
            this.lblRotateAction.Location = new System.Drawing.Point(169, 101);
            this.lblRotateAction.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.lblRotateAction.Name = "lblRotateAction";
            this.lblRotateAction.Size = new System.Drawing.Size(168, 48);
            this.lblRotateAction.TabIndex = 3;
            this.lblRotateAction.Text = "Adjust Value";
            this.lblRotateAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUpDownAction
            // 
            this.lblUpDownAction.AutoSize = true;
            this.lblUpDownAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(46)))), ((int)(((byte)(48)))));
            this.lblUpDownAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUpDownAction.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpDownAction.ForeColor = System.Drawing.Color.White;
            this.lblUpDownAction.Location = new System.Drawing.Point(169, 51);
            this.lblUpDownAction.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.lblUpDownAction.Name = "lblUpDownAction";
            this.lblUpDownAction.Size = new System.Drawing.Size(168, 48);
            this.lblUpDownAction.TabIndex = 1;
            this.lblUpDownAction.Text = "Navigate Menu";
            this.lblUpDownAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbxUpDown
            // 
            this.pbxUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(46)))), ((int)(((byte)(48)))));
            this.pbxUpDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbxUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxUpDown.InitialImage = null;
            this.pbxUpDown.Location = new System.Drawing.Point(1, 51);
            this.pbxUpDown.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.pbxUpDown.Name = "pbxUpDown";
            this.pbxUpDown.Size = new System.Drawing.Size(168, 48);
            this.pbxUpDown.TabIndex = 11;
            this.pbxUpDown.TabStop = false;
            // 
            // tblAdjustOsd
            // 
            this.tblAdjustOsd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblAdjustOsd.ColumnCount = 4;
            this.tblAdjustOsd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            this.tblAdjustOsd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tblAdjustOsd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tblAdjustOsd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 344F));
            this.tblAdjustOsd.Controls.Add(this.lblResetTouchScreenCalibration, 0, 4);
            this.tblAdjustOsd.Controls.Add(this.lblTouchBeepStatus, 1, 5);
            this.tblAdjustOsd.Controls.Add(this.lblTouchBeep, 0, 5);
            this.tblAdjustOsd.Controls.Add(this.lblExit, 0, 7);
            this.tblAdjustOsd.Controls.Add(this.lblCalibrateTouchScreen, 0, 3);
            this.tblAdjustOsd.Controls.Add(this.pnlKeypadBacklightProgressBar, 3, 1);
            this.tblAdjustOsd.Controls.Add(this.tblInstructions, 3, 8);
            this.tblAdjustOsd.Controls.Add(this.lblBrightness, 0, 0);
            this.tblAdjustOsd.Controls.Add(this.lblBrightnessStatus, 1, 0);
            this.tblAdjustOsd.Controls.Add(this.lblTouchScreen, 0, 2);
            this.tblAdjustOsd.Controls.Add(this.lblTouchScreenStatus, 1, 2);
            this.tblAdjustOsd.Controls.Add(this.lblKeypadBacklight, 0, 1);
            this.tblAdjustOsd.Controls.Add(this.lblKeypadBacklightStatus, 1, 1);
            this.tblAdjustOsd.Controls.Add(this.lblKeyBeep, 0, 6);
            this.tblAdjustOsd.Controls.Add(this.lblKeyBeepStatus, 1, 6);
            this.tblAdjustOsd.Controls.Add(this.pnlBrightnessProgressBar, 3, 0);
            this.tblAdjustOsd.Location = new System.Drawing.Point(28, 63);
            this.tblAdjustOsd.Margin = new System.Windows.Forms.Padding(0);
            this.tblAdjustOsd.Name = "tblAdjustOsd";
            this.tblAdjustOsd.RowCount = 9;
            this.tblAdjustOsd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblAdjustOsd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblAdjustOsd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblAdjustOsd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblAdjustOsd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblAdjustOsd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblAdjustOsd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblAdjustOsd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblAdjustOsd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 232F));
            this.tblAdjustOsd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblAdjustOsd.Size = new System.Drawing.Size(657, 580);
            this.tblAdjustOsd.TabIndex = 10;
            // 
            // lblResetTouchScreenCalibration
            // 
            this.lblResetTouchScreenCalibration.AutoSize = true;
            this.lblResetTouchScreenCalibration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tblAdjustOsd.SetColumnSpan(this.lblResetTouchScreenCalibration, 2);
            this.lblResetTouchScreenCalibration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResetTouchScreenCalibration.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResetTouchScreenCalibration.ForeColor = System.Drawing.Color.White;
            this.lblResetTouchScreenCalibration.Location = new System.Drawing.Point(0, 160);
            this.lblResetTouchScreenCalibration.Margin = new System.Windows.Forms.Padding(0);
            this.lblResetTouchScreenCalibration.Name = "lblResetTouchScreenCalibration";
            this.lblResetTouchScreenCalibration.Padding = new System.Windows.Forms.Padding(4);
            this.lblResetTouchScreenCalibration.Selected = false;
            this.lblResetTouchScreenCalibration.Size = new System.Drawing.Size(304, 40);
            this.lblResetTouchScreenCalibration.TabIndex = 26;
            this.lblResetTouchScreenCalibration.Text = "Reset Touch Screen Calibration";
            this.lblResetTouchScreenCalibration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTouchBeepStatus
            // 
            this.lblTouchBeepStatus.AutoSize = true;
            this.lblTouchBeepStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTouchBeepStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTouchBeepStatus.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblTouchBeepStatus.ForeColor = System.Drawing.Color.White;
            this.lblTouchBeepStatus.Location = new System.Drawing.Point(233, 200);
            this.lblTouchBeepStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblTouchBeepStatus.Name = "lblTouchBeepStatus";
            this.lblTouchBeepStatus.Padding = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblTouchBeepStatus.Selected = false;
            this.lblTouchBeepStatus.Size = new System.Drawing.Size(71, 40);
            this.lblTouchBeepStatus.TabIndex = 25;
            this.lblTouchBeepStatus.Text = "a";
            this.lblTouchBeepStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTouchBeep
            // 
            this.lblTouchBeep.AutoSize = true;
            this.lblTouchBeep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTouchBeep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTouchBeep.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTouchBeep.ForeColor = System.Drawing.Color.White;
            this.lblTouchBeep.Location = new System.Drawing.Point(0, 200);
            this.lblTouchBeep.Margin = new System.Windows.Forms.Padding(0);
            this.lblTouchBeep.Name = "lblTouchBeep";
            this.lblTouchBeep.Padding = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.lblTouchBeep.Selected = false;
            this.lblTouchBeep.Size = new System.Drawing.Size(233, 40);
            this.lblTouchBeep.TabIndex = 24;
            this.lblTouchBeep.Text = "Touch Screen Beep";
            this.lblTouchBeep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExit
            // 
            this.lblExit.AutoSize = true;
            this.lblExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tblAdjustOsd.SetColumnSpan(this.lblExit, 2);
            this.lblExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExit.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExit.ForeColor = System.Drawing.Color.White;
            this.lblExit.Location = new System.Drawing.Point(0, 280);
            this.lblExit.Margin = new System.Windows.Forms.Padding(0);
            this.lblExit.Name = "lblExit";
            this.lblExit.Padding = new System.Windows.Forms.Padding(4);
            this.lblExit.Selected = false;
            this.lblExit.Size = new System.Drawing.Size(304, 40);
            this.lblExit.TabIndex = 20;
            this.lblExit.Text = "Exit";
            this.lblExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCalibrateTouchScreen
            // 
            this.lblCalibrateTouchScreen.AutoSize = true;
            this.lblCalibrateTouchScreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tblAdjustOsd.SetColumnSpan(this.lblCalibrateTouchScreen, 2);
            this.lblCalibrateTouchScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalibrateTouchScreen.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalibrateTouchScreen.ForeColor = System.Drawing.Color.White;
            this.lblCalibrateTouchScreen.Location = new System.Drawing.Point(0, 120);
            this.lblCalibrateTouchScreen.Margin = new System.Windows.Forms.Padding(0);
            this.lblCalibrateTouchScreen.Name = "lblCalibrateTouchScreen";
            this.lblCalibrateTouchScreen.Padding = new System.Windows.Forms.Padding(4);
            this.lblCalibrateTouchScreen.Selected = false;
            this.lblCalibrateTouchScreen.Size = new System.Drawing.Size(304, 40);
            this.lblCalibrateTouchScreen.TabIndex = 12;
            this.lblCalibrateTouchScreen.Text = "Calibrate Touch Screen";
            this.lblCalibrateTouchScreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlKeypadBacklightProgressBar
            // 
            this.pnlKeypadBacklightProgressBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pnlKeypadBacklightProgressBar.Controls.Add(this.prgKeypadBacklight);
            this.pnlKeypadBacklightProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlKeypadBacklightProgressBar.Location = new System.Drawing.Point(313, 40);
            this.pnlKeypadBacklightProgressBar.Margin = new System.Windows.Forms.Padding(0);
            this.pnlKeypadBacklightProgressBar.Name = "pnlKeypadBacklightProgressBar";
            this.pnlKeypadBacklightProgressBar.Padding = new System.Windows.Forms.Padding(4);
            this.pnlKeypadBacklightProgressBar.Selected = false;
            this.pnlKeypadBacklightProgressBar.Size = new System.Drawing.Size(344, 40);
            this.pnlKeypadBacklightProgressBar.TabIndex = 10;
            this.pnlKeypadBacklightProgressBar.Visible = false;
            // 
            // prgKeypadBacklight
            // 
            this.prgKeypadBacklight.BorderColor = System.Drawing.Color.Empty;
            this.prgKeypadBacklight.BorderWidth = 0;
            this.prgKeypadBacklight.ForeColor = System.Drawing.Color.White;
            this.prgKeypadBacklight.Location = new System.Drawing.Point(16, 10);
            this.prgKeypadBacklight.Name = "prgKeypadBacklight";
            this.prgKeypadBacklight.Size = new System.Drawing.Size(310, 19);
            this.prgKeypadBacklight.TabIndex = 0;
            this.prgKeypadBacklight.Value = 0;
            // 
            // lblBrightness
            // 
            this.lblBrightness.AutoSize = true;
            this.lblBrightness.BackColor = System.Drawing.Color.Orange;
            this.lblBrightness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBrightness.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBrightness.ForeColor = System.Drawing.Color.White;
            this.lblBrightness.Location = new System.Drawing.Point(0, 0);
            this.lblBrightness.Margin = new System.Windows.Forms.Padding(0);
            this.lblBrightness.Name = "lblBrightness";
            this.lblBrightness.Padding = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.lblBrightness.Selected = true;
            this.lblBrightness.Size = new System.Drawing.Size(233, 40);
            this.lblBrightness.TabIndex = 0;
            this.lblBrightness.Text = "Screen Brightness";
            this.lblBrightness.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBrightnessStatus
            // 
            this.lblBrightnessStatus.AutoSize = true;
            this.lblBrightnessStatus.BackColor = System.Drawing.Color.Orange;
            this.lblBrightnessStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBrightnessStatus.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBrightnessStatus.ForeColor = System.Drawing.Color.White;
            this.lblBrightnessStatus.Location = new System.Drawing.Point(233, 0);
            this.lblBrightnessStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblBrightnessStatus.Name = "lblBrightnessStatus";
            this.lblBrightnessStatus.Padding = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblBrightnessStatus.Selected = true;
            this.lblBrightnessStatus.Size = new System.Drawing.Size(71, 40);
            this.lblBrightnessStatus.TabIndex = 1;
            this.lblBrightnessStatus.Text = "0%";
            this.lblBrightnessStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTouchScreen
            // 
            this.lblTouchScreen.AutoSize = true;
            this.lblTouchScreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTouchScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTouchScreen.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTouchScreen.ForeColor = System.Drawing.Color.White;
            this.lblTouchScreen.Location = new System.Drawing.Point(0, 80);
            this.lblTouchScreen.Margin = new System.Windows.Forms.Padding(0);
            this.lblTouchScreen.Name = "lblTouchScreen";
            this.lblTouchScreen.Padding = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.lblTouchScreen.Selected = false;
            this.lblTouchScreen.Size = new System.Drawing.Size(233, 40);
            this.lblTouchScreen.TabIndex = 2;
            this.lblTouchScreen.Text = "Touch Screen Enabled";
            this.lblTouchScreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTouchScreenStatus
            // 
            this.lblTouchScreenStatus.AutoSize = true;
            this.lblTouchScreenStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTouchScreenStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTouchScreenStatus.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblTouchScreenStatus.ForeColor = System.Drawing.Color.White;
            this.lblTouchScreenStatus.Location = new System.Drawing.Point(233, 80);
            this.lblTouchScreenStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblTouchScreenStatus.Name = "lblTouchScreenStatus";
            this.lblTouchScreenStatus.Padding = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblTouchScreenStatus.Selected = false;
            this.lblTouchScreenStatus.Size = new System.Drawing.Size(71, 40);
            this.lblTouchScreenStatus.TabIndex = 3;
            this.lblTouchScreenStatus.Text = "a";
            this.lblTouchScreenStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKeypadBacklight
            // 
            this.lblKeypadBacklight.AutoSize = true;
            this.lblKeypadBacklight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblKeypadBacklight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKeypadBacklight.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKeypadBacklight.ForeColor = System.Drawing.Color.White;
            this.lblKeypadBacklight.Location = new System.Drawing.Point(0, 40);
            this.lblKeypadBacklight.Margin = new System.Windows.Forms.Padding(0);
            this.lblKeypadBacklight.Name = "lblKeypadBacklight";
            this.lblKeypadBacklight.Padding = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.lblKeypadBacklight.Selected = false;
            this.lblKeypadBacklight.Size = new System.Drawing.Size(233, 40);
            this.lblKeypadBacklight.TabIndex = 4;
            this.lblKeypadBacklight.Text = "Keypad Backlight";
            this.lblKeypadBacklight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKeypadBacklightStatus
            // 
            this.lblKeypadBacklightStatus.AutoSize = true;
            this.lblKeypadBacklightStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblKeypadBacklightStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKeypadBacklightStatus.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKeypadBacklightStatus.ForeColor = System.Drawing.Color.White;
            this.lblKeypadBacklightStatus.Location = new System.Drawing.Point(233, 40);
            this.lblKeypadBacklightStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblKeypadBacklightStatus.Name = "lblKeypadBacklightStatus";
            this.lblKeypadBacklightStatus.Padding = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblKeypadBacklightStatus.Selected = false;
            this.lblKeypadBacklightStatus.Size = new System.Drawing.Size(71, 40);
            this.lblKeypadBacklightStatus.TabIndex = 5;
            this.lblKeypadBacklightStatus.Text = "0%";
            this.lblKeypadBacklightStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKeyBeep
            // 
            this.lblKeyBeep.AutoSize = true;
            this.lblKeyBeep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblKeyBeep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKeyBeep.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKeyBeep.ForeColor = System.Drawing.Color.White;
            this.lblKeyBeep.Location = new System.Drawing.Point(0, 240);
            this.lblKeyBeep.Margin = new System.Windows.Forms.Padding(0);
            this.lblKeyBeep.Name = "lblKeyBeep";
            this.lblKeyBeep.Padding = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.lblKeyBeep.Selected = false;
            this.lblKeyBeep.Size = new System.Drawing.Size(233, 40);
            this.lblKeyBeep.TabIndex = 6;
            this.lblKeyBeep.Text = "Key Press Beep";
            this.lblKeyBeep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKeyBeepStatus
            // 
            this.lblKeyBeepStatus.AutoSize = true;
            this.lblKeyBeepStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblKeyBeepStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKeyBeepStatus.Font = new System.Drawing.Font("Webdings", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblKeyBeepStatus.ForeColor = System.Drawing.Color.White;
            this.lblKeyBeepStatus.Location = new System.Drawing.Point(233, 240);
            this.lblKeyBeepStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblKeyBeepStatus.Name = "lblKeyBeepStatus";
            this.lblKeyBeepStatus.Padding = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.lblKeyBeepStatus.Selected = false;
            this.lblKeyBeepStatus.Size = new System.Drawing.Size(71, 40);
            this.lblKeyBeepStatus.TabIndex = 7;
            this.lblKeyBeepStatus.Text = "";
            this.lblKeyBeepStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBrightnessProgressBar
            // 
            this.pnlBrightnessProgressBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pnlBrightnessProgressBar.Controls.Add(this.prgBrightness);
            this.pnlBrightnessProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBrightnessProgressBar.Location = new System.Drawing.Point(313, 0);
            this.pnlBrightnessProgressBar.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBrightnessProgressBar.Name = "pnlBrightnessProgressBar";
            this.pnlBrightnessProgressBar.Padding = new System.Windows.Forms.Padding(4);
            this.pnlBrightnessProgressBar.Selected = false;
            this.pnlBrightnessProgressBar.Size = new System.Drawing.Size(344, 40);
            this.pnlBrightnessProgressBar.TabIndex = 0;
            this.pnlBrightnessProgressBar.Visible = false;
            // 
            // prgBrightness
            // 
            this.prgBrightness.BorderColor = System.Drawing.Color.Empty;
            this.prgBrightness.BorderWidth = 0;
            this.prgBrightness.ForeColor = System.Drawing.Color.White;
            this.prgBrightness.Location = new System.Drawing.Point(16, 10);
            this.prgBrightness.Name = "prgBrightness";
            this.prgBrightness.Size = new System.Drawing.Size(310, 19);
            this.prgBrightness.TabIndex = 0;
            this.prgBrightness.Value = 0;
            // 
            // _HideEnablingTouchScreenLabelTimer
            // 
            this._HideEnablingTouchScreenLabelTimer.Interval = 2000;
            // 
            // _HideAdjustOsdTimer
            // 
            this._HideAdjustOsdTimer.Interval = 10000;
            this._HideAdjustOsdTimer.Tick += new System.EventHandler(this._HideAdjustOsdTimer_Tick);
            // 
            // _HideShutdownCancelledOsdTimer
            // 
            this._HideShutdownCancelledOsdTimer.Tick += new System.EventHandler(this._HideShutdownCancelledOsdTimer_Tick);
            // 
            // _HideShutdownOsdTimeoutTimer
            // 
            this._HideShutdownOsdTimeoutTimer.Tick += new System.EventHandler(this._HideShutdownOsdTimeoutTimer_Tick);
            // 
            // _ActivateTimer
            // 
            this._ActivateTimer.Tick += new System.EventHandler(this._ActivateTimer_Tick);
            // 
            // lblReleasePowerKey
            // 
            this.lblReleasePowerKey.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblReleasePowerKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblReleasePowerKey.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReleasePowerKey.ForeColor = System.Drawing.Color.White;
            this.lblReleasePowerKey.Location = new System.Drawing.Point(28, 715);
            this.lblReleasePowerKey.Margin = new System.Windows.Forms.Padding(0);
            this.lblReleasePowerKey.Name = "lblReleasePowerKey";
            this.lblReleasePowerKey.Padding = new System.Windows.Forms.Padding(4);
            this.lblReleasePowerKey.Selected = false;
            this.lblReleasePowerKey.Size = new System.Drawing.Size(657, 45);
            this.lblReleasePowerKey.TabIndex = 18;
            this.lblReleasePowerKey.Text = "For Normal Shutdown - Release Power Key After Countdown";
            this.lblReleasePowerKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReleasePowerKey.Visible = false;
            // 
            // lblContinueHoldingPowerKey
            // 
            this.lblContinueHoldingPowerKey.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblContinueHoldingPowerKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblContinueHoldingPowerKey.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContinueHoldingPowerKey.ForeColor = System.Drawing.Color.White;
            this.lblContinueHoldingPowerKey.Location = new System.Drawing.Point(28, 760);
            this.lblContinueHoldingPowerKey.Margin = new System.Windows.Forms.Padding(0);
            this.lblContinueHoldingPowerKey.Name = "lblContinueHoldingPowerKey";
            this.lblContinueHoldingPowerKey.Padding = new System.Windows.Forms.Padding(4);
            this.lblContinueHoldingPowerKey.Selected = false;
            this.lblContinueHoldingPowerKey.Size = new System.Drawing.Size(657, 45);
            this.lblContinueHoldingPowerKey.TabIndex = 17;
            this.lblContinueHoldingPowerKey.Text = "To Reset Hardware - Hold Power Key For 10 Seconds";
            this.lblContinueHoldingPowerKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblContinueHoldingPowerKey.Visible = false;
            // 
            // lblShutdown
            // 
            this.lblShutdown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblShutdown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblShutdown.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShutdown.ForeColor = System.Drawing.Color.White;
            this.lblShutdown.Location = new System.Drawing.Point(28, 670);
            this.lblShutdown.Margin = new System.Windows.Forms.Padding(0);
            this.lblShutdown.Name = "lblShutdown";
            this.lblShutdown.Padding = new System.Windows.Forms.Padding(4);
            this.lblShutdown.Selected = false;
            this.lblShutdown.Size = new System.Drawing.Size(657, 45);
            this.lblShutdown.TabIndex = 16;
            this.lblShutdown.Text = "Hold Power Key to Shutdown in 4 Seconds.";
            this.lblShutdown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OsdForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(703, 959);
            this.ControlBox = false;
            this.Controls.Add(this.lblReleasePowerKey);
            this.Controls.Add(this.lblContinueHoldingPowerKey);
            this.Controls.Add(this.lblShutdown);
            this.Controls.Add(this.tblAdjustOsd);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "OsdForm";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.Text = "OSDForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Leave += new System.EventHandler(this.OsdForm_Leave);
            this.tblInstructions.ResumeLayout(false);
            this.tblInstructions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCross)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRotary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUpDown)).EndInit();
            this.tblAdjustOsd.ResumeLayout(false);
            this.tblAdjustOsd.PerformLayout();
            this.pnlKeypadBacklightProgressBar.ResumeLayout(false);
            this.pnlBrightnessProgressBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GradientLabel lblShutdown;
        private System.Windows.Forms.TableLayoutPanel tblInstructions;
        private System.Windows.Forms.Label lblTickAction;
        private System.Windows.Forms.Label lblCrossAction;
        private System.Windows.Forms.Label lblRotateAction;
        private System.Windows.Forms.Label lblUpDownAction;
        private System.Windows.Forms.TableLayoutPanel tblAdjustOsd;
        private GradientLabel lblBrightness;
        private GradientLabel lblBrightnessStatus;
        private GradientLabel lblTouchScreen;
        private GradientLabel lblTouchScreenStatus;
        private GradientLabel lblKeypadBacklight;
        private GradientLabel lblKeypadBacklightStatus;
        private GradientLabel lblKeyBeep;
        private GradientLabel lblKeyBeepStatus;
        private GradientPanel pnlBrightnessProgressBar;
        private GradientPanel pnlKeypadBacklightProgressBar;
        private ProgressBar prgKeypadBacklight;
        private ProgressBar prgBrightness;
        private System.Windows.Forms.Timer _HideEnablingTouchScreenLabelTimer;
        private GradientLabel lblCalibrateTouchScreen;
        private System.Windows.Forms.Timer _HideAdjustOsdTimer;
        private System.Windows.Forms.Timer _HideShutdownCancelledOsdTimer;
        private System.Windows.Forms.Timer _HideShutdownOsdTimeoutTimer;
        private System.Windows.Forms.Label lblPowerKeyAction;
        private System.Windows.Forms.PictureBox pbxPower;
        private System.Windows.Forms.PictureBox pbxTick;
        private System.Windows.Forms.PictureBox pbxCross;
        private System.Windows.Forms.PictureBox pbxRotary;
        private System.Windows.Forms.PictureBox pbxUpDown;
        private System.Windows.Forms.Timer _ActivateTimer;
        private GradientLabel lblReleasePowerKey;
        private GradientLabel lblContinueHoldingPowerKey;
        private GradientLabel lblExit;
        private GradientLabel lblTouchBeepStatus;
        private GradientLabel lblTouchBeep;
        private GradientLabel lblResetTouchScreenCalibration;
        private System.Windows.Forms.Label lblMenuInstructions;
    }
}
