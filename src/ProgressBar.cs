/*
 * Draws a horizontal bar inside a border and fills a share of the inner width given by Value, a
 * percentage from 0 to 100. The fill uses ForeColor and the border uses BorderColor and
 * BorderWidth. Each of these setters replaces the matching GDI+ brush or pen, which the
 * constructor creates first and Dispose releases.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Torrimex.OSD
{
    public class ProgressBar : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        public ProgressBar()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Both drawing objects are created here because the setters and OnForeColorChanged
            // dispose the current one before replacing it.
            _ProgressBrush = new System.Drawing.SolidBrush(this.ForeColor);
            // Field initializers have already run, so this starts as a black pen of width 0 until
            // BorderWidth is set.
            _BorderPen = new System.Drawing.Pen(_BorderColor, _BorderWidth);

            DoubleBuffered = true;

            Invalidate();
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}

				_ProgressBrush.Dispose();
				_BorderPen.Dispose();
			}
			base.Dispose( disposing );
		}


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ProgressBar
            // 
            this.Name = "ProgressBar";
            this.Size = new System.Drawing.Size(280, 40);
            this.ResumeLayout(false);
        }
        #endregion

        private int _value = 0;
        public int Value
        {
            get { return _value; }
            set
            {
                // Clamped to 0..100, so 150 becomes 100 and -5 becomes 0. The control repaints
                // only when the stored value changes.
                if (value > 100)
                {
                    value = 100;
                }
                if (value < 0)
                {
                    value = 0;
                }
                if (value != _value)
                {
                    _value = value;
                    this.Invalidate();
                }
            }
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);

            // A brush's color is fixed when it is created, so a new brush carries the new
            // ForeColor.
            _ProgressBrush.Dispose();
            _ProgressBrush = new System.Drawing.SolidBrush(this.ForeColor);
        }

        private int _BorderWidth;
        public int BorderWidth
        {
            get { return _BorderWidth; }
            set
            {
                _BorderWidth = value;

                // Recreate the border
                _BorderPen.Dispose();
                // A pen's width is fixed when it is created, so the pen is rebuilt with the
                // current color and the control is repainted.
                _BorderPen = new System.Drawing.Pen(_BorderColor, _BorderWidth);
                
                this.Invalidate();
            }
        }


        
        private System.Drawing.Pen _BorderPen;
        private System.Drawing.Color _BorderColor = Color.Black;
        
        public System.Drawing.Color BorderColor
        {
            get
            {
                return _BorderColor;
            }
            set
            {
                _BorderColor = value;
                
                // Update the pen object
                _BorderPen.Dispose();
                _BorderPen = new System.Drawing.Pen(_BorderColor, _BorderWidth);
                
                // Invalidate ourself
                this.Invalidate();

            }
        }

        private System.Drawing.Brush _ProgressBrush;

        /// <summary>
        /// The fill starts inside the border at (BorderWidth, BorderWidth). The border rectangle is
        /// offset by half the pen width, so the pen line, drawn centered on it, runs out to the
        /// control's edges.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) 
        {
            base.OnPaint(e);
            
            // Calculate the progress width and height
            int progressWidth = this.Width - _BorderWidth - this.BorderWidth;
            // The border is subtracted on both sides. For example, 280x40 with BorderWidth 2
            // leaves 276x36, and Value 50 fills 138 pixels of it.
            int progressHeight = this.Height - _BorderWidth - this.BorderWidth;

            // Scale the progress width limited by the application width minus borders
            int progress = (int)(((float)_value / 100) * progressWidth);

            // Paint the filled region
            e.Graphics.FillRectangle(_ProgressBrush, _BorderWidth, _BorderWidth, progress, progressHeight);

            // Paint the border line
            e.Graphics.DrawRectangle(_BorderPen, _BorderWidth / 2, _BorderWidth / 2, this.Width - _BorderWidth, this.Height - _BorderWidth);
        }
    }
}
