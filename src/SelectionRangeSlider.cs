using System;
using System.Drawing;
using System.Windows.Forms;

namespace Media2DICOM
{
    /// <summary>
    /// A track between Min and Max with a selected range (SelectedMin to SelectedMax) and a play
    /// position (Value). Pressing or dragging on the track sets Value before the MouseDown and
    /// MouseMove handlers run, so they can read it.
    /// </summary>
    public class SelectionRangeSlider : UserControl
    {
        private int min = 0;
        private int max = 100;
        private int selectedMin = 0;
        private int selectedMax = 100;
        private int value = 0;

        public int Min { get { return min; } set { min = value; Invalidate(); } }
        public int Max { get { return max; } set { max = value; Invalidate(); } }
        public int SelectedMin { get { return selectedMin; } set { selectedMin = value; Invalidate(); } }
        public int SelectedMax { get { return selectedMax; } set { selectedMax = value; Invalidate(); } }
        /// <summary>
        /// Only Value is clamped to Min..Max. Changing Min or Max later doesn't re-clamp it, and
        /// the selected range is stored as given.
        /// </summary>
        public int Value { get { return value; } set { this.value = Math.Max(min, Math.Min(max, value)); Invalidate(); } }

        public SelectionRangeSlider()
        {
            DoubleBuffered = true;
        }

        private int ToX(int position)
        {
            // The long product avoids int overflow, and Math.Max keeps Min == Max from dividing by
            // zero. With 0..100 and Width 201, position 50 maps to 50 * 200 / 100 = 100.
            return (int)((long)(position - min) * (Width - 1) / Math.Max(1, max - min));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int middle = Height / 2;
            e.Graphics.FillRectangle(Brushes.DarkGray, 0, middle - 2, Width, 4);
            e.Graphics.FillRectangle(Brushes.SeaGreen, ToX(selectedMin), middle - 4, ToX(selectedMax) - ToX(selectedMin), 8);
            e.Graphics.FillRectangle(Brushes.Black, ToX(value) - 1, 0, 3, Height);
        }

        private void SetValueAt(int x)
        {
            // A drag past either edge gives an x outside the control, which the Value setter
            // clamps.
            Value = min + (int)((long)x * (max - min) / Math.Max(1, Width - 1));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            SetValueAt(e.X);
            // Value is set before base raises MouseDown, so handlers read the new position.
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SetValueAt(e.X);
            }
            base.OnMouseMove(e);
        }
    }
}
