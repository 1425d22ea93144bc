/*
 * A circular button control that tracks whether the mouse is over or pressed inside its circle. It
 * repaints when that state or the arrow direction changes. The mouse handlers measure the
 * pointer's distance from the client centre and set the Hovering and Pressed properties. Those
 * setters, like ArrowPointTo, invalidate only on a real change. DrawArrow outlines a white arrow
 * from given coordinates, horizontal or, with axes swapped, vertical.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GUI
{
    public class RoundButton : Control
    {
        private Container components;
        /// <summary>
        /// Backing fields for Hovering and Pressed; write through the properties so the control
        /// repaints.
        /// </summary>
        private bool _Hovering;
        private bool _Pressed;
        /// <summary>
        /// Arrow direction, Up by default, exposed through ArrowPointTo.
        /// </summary>
        private RoundButton.ArrowPoint PointTo;

        public RoundButton()
        {
            this._Hovering = false;
            this._Pressed = false;
            this.PointTo = RoundButton.ArrowPoint.Up;
            // Lets BackColor accept a transparent value such as Color.Transparent.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.InitializeComponent();
        }

        private void DisposeComponents()
        {
            if (this.components == null)
                return;
            this.components.Dispose();
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// An unchanged value returns early, so steady mouse moves inside the circle cause no
        /// repeated repaints.
        /// </summary>
        private bool Hovering
        {
            set
            {
                if (value == this._Hovering)
                    return;
                this._Hovering = value;
                this.Invalidate();
            }
            get
            {
                return this._Hovering;
            }
        }

        private bool Pressed
        {
            set
            {
                if (value == this._Pressed)
                    return;
                this._Pressed = value;
                this.Invalidate();
            }
            get
            {
                return this._Pressed;
            }
        }

        [Category("Appearance")]
        [Description("Modifies the arrows direction")]
        public RoundButton.ArrowPoint ArrowPointTo
        {
            get
            {
                return this.PointTo;
            }
            set
            {
                if (value == this.PointTo)
                    return;
                this.PointTo = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Euclidean distance between an integer point and a double centre; for example, (30,40)
        /// from (0,0) gives sqrt(900+1600) = 50.
        /// </summary>
        private double GetButtonCord(int X1, int Y1, double X2, double Y2)
        {
            return Math.Sqrt(Math.Pow(X1 - X2, 2.0) + Math.Pow(Y1 - Y2, 2.0));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Hover counts only within half the width of the centre. For a 100x60 control the
            // centre is (50,30) and the radius 50. The point (50,0) is 30 away and hovers, while
            // the corner (0,0) is about 58 away and does not.
            if (this.GetButtonCord(e.X, e.Y, this.ClientRectangle.Width * 0.5, this.ClientRectangle.Height * 0.5) <= this.ClientRectangle.Width * 0.5)
                this.Hovering = true;
            else
                this.Hovering = false;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Clears hover on leave; without it the last inside state would stay drawn.
            this.Hovering = false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Other mouse buttons leave Pressed untouched.
            if (e.Button != MouseButtons.Left)
                return;
            // A left press outside the circle, such as in a corner, clears Pressed instead of
            // setting it.
            if (this.GetButtonCord(e.X, e.Y, this.ClientRectangle.Width * 0.5, this.ClientRectangle.Height * 0.5) <= this.ClientRectangle.Width * 0.5)
                this.Pressed = true;
            else
                this.Pressed = false;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            // Releasing the left button clears Pressed wherever the pointer is, inside the circle
            // or not.
            this.Pressed = false;
        }

        /// <summary>
        /// The empty override skips the base background fill.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pe)
        {
        }

        /// <summary>
        /// Type 1 draws a horizontal arrow whose shaft edges run along y = BY1 and y = BY2 from BX1
        /// to BS, closed at BX1. At x = BS, segments of length BH run from BY1 by +BH and from BY2
        /// by -BH, and their ends meet at the tip (BPS, BPH). Any other type swaps x and y in every
        /// call, giving a vertical arrow.
        /// </summary>
        private void DrawArrow(Graphics gfx, float BX1, float BY1, float BY2, float BS, float BH, float BPS, float BPH, float type)
        {
            if ((double) type == 1.0)
            {
                gfx.DrawLine(new Pen(Color.White, 0.2f), BX1, BY1, BS, BY1);
                gfx.DrawLine(new Pen(Color.White, 0.2f), BX1, BY2, BS, BY2);
                // For example, BY1 = 10, BY2 = 30 and BH = 5 put the head's ends at y 15 and 25.
                float num = (float) ((double) BY1 + (double) BH);
                gfx.DrawLine(new Pen(Color.White, 0.35f), BS, BY1, BS, num);
                float y = (float) ((double) BY2 - (double) BH);
                gfx.DrawLine(new Pen(Color.White, 0.35f), BS, BY2, BS, y);
                gfx.DrawLine(new Pen(Color.White, 0.35f), BX1, BY1, BX1, BY2);
                gfx.DrawLine(new Pen(Color.White, 0.2f), BS, num, BPS, BPH);
                gfx.DrawLine(new Pen(Color.White, 0.2f), BS, y, BPS, BPH);
            }
            else
            {
                gfx.DrawLine(new Pen(Color.White, 0.2f), BY1, BX1, BY1, BS);
                gfx.DrawLine(new Pen(Color.White, 0.2f), BY2, BX1, BY2, BS);
                float y = (float) ((double) BY1 + (double) BH);
                gfx.DrawLine(new Pen(Color.White, 0.35f), BY1, BS, y, BS);
                float x = (float) ((double) BY2 - (double) BH);
                gfx.DrawLine(new Pen(Color.White, 0.35f), BY2, BS, x, BS);
                gfx.DrawLine(new Pen(Color.White, 0.35f), BY1, BX1, BY2, BX1);
                gfx.DrawLine(new Pen(Color.White, 0.2f), y, BS, BPH, BPS);
                gfx.DrawLine(new Pen(Color.White, 0.2f), x, BS, BPH, BPS);
            }
        }

        /// <summary>
        /// Disposes the components container, then calls the base with true even if that disposal
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        /// <summary>
        /// Values start at Left = 0, so the default, Up, is 2.
        /// </summary>
        public enum ArrowPoint
        {
            Left,
            Right,
            Up,
            Down,
        }
    }
}
