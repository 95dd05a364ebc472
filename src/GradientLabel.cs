/*
 * Draws a label whose background has two parts: BackColor shows only in the padding margin, and a
 * fixed dark fill covers the area inside it. Selected switches BackColor between orange and dark
 * gray, so it recolors that margin. Each size or padding change rebuilds the inner rectangle and
 * brush, and each background paint draws the fill over the base background.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Torrimex.OSD
{
    public class GradientLabel : Label
    {
        private bool _Selected = false;
        private Brush _Brush;

        private Color _SelectedBackColor;
        private Color _UnselectedBackColor;
        
        /// <summary>
        /// Client area minus Padding; e.g. a 100x30 client with padding 4 on every side gives (4,
        /// 4, 92, 22).
        /// </summary>
        private Rectangle _PaddingRectangle;

        public GradientLabel()
        {
            _SelectedBackColor = Color.Orange;
            _UnselectedBackColor = Color.FromArgb(64, 64, 64);

            BackColor = _UnselectedBackColor;

            DoubleBuffered = true;
        }

        private void CreateDrawingObjects()
        {
            _PaddingRectangle = new Rectangle(Padding.Left, Padding.Top, ClientRectangle.Width - Padding.Left - Padding.Right, ClientRectangle.Height - Padding.Top - Padding.Bottom);
            // The old brush is released before it is replaced, since this runs on every size and
            // padding change.
            if (_Brush != null) _Brush.Dispose();
            _Brush = new SolidBrush(Color.FromArgb(45, 46, 48));

        }

        public bool Selected
        {
            get
            {
                return _Selected;
            }

            set
            {
                if (_Selected != value)
                {
                    _Selected = value;
                    // Nothing changes when the value is already set, so setting the same value
                    // twice does not touch BackColor.
                    BackColor = _Selected ? _SelectedBackColor : _UnselectedBackColor;
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            CreateDrawingObjects();
            base.OnSizeChanged(e);
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            CreateDrawingObjects();
            base.OnPaddingChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _Brush != null)
            {
                _Brush.Dispose();
                // Nulled so that a paint after disposal skips the fill.
                _Brush = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base class paints BackColor over the whole control before the inner fill. Until
            // the first size or padding change the brush is null, so only BackColor shows.
            base.OnPaintBackground(e);

            Graphics g = e.Graphics;

            // Fill the area inside the padding
            if (_Brush != null)
            {
                g.FillRectangle(_Brush, _PaddingRectangle);
            }
        }
    }
}
