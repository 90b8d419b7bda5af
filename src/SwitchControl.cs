/*
 * Paints a check box as a toggle switch. The rounded track is dark grey when checked and light
 * grey when not. The round knob sits at the right in green when checked, and at the left in
 * white-smoke when unchecked.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

/*
 * Extends the standard check box by drawing it as a toggle switch
 */
namespace quaviVio
{
    public class SwitchControl : CheckBox
    {
        #region Constructor

        public SwitchControl()
        {
            // With UserPaint set, OnPaint below does all of the drawing in place of the system
            // check box.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Padding = new Padding(1);
        }

        #endregion

        #region Overridden methods

        protected override void OnPaint(PaintEventArgs e)
        {
            OnPaintBackground(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (GraphicsPath path = new GraphicsPath())
            {
                int space = Padding.All;
                // The track is inset by Padding.All. With Height 20 and the default padding of 1,
                // the end arcs are 18 pixels across.
                int diameter = Height - 2 * space;
                path.AddArc(space, space, diameter, diameter, 90, 180);
                path.AddArc(Width - diameter - space, space, diameter, diameter, 270, 180);
                path.CloseFigure();
                e.Graphics.FillPath(Checked ? Brushes.DarkGray : Brushes.LightGray, path);
                // The knob is one pixel less than the control's height, so it stands out past the
                // narrower track.
                diameter = Height - 1;
                Rectangle circle = Checked ? new Rectangle(Width - diameter - 1, 0, diameter, diameter) : new Rectangle(0, 0, diameter, diameter);
                e.Graphics.FillEllipse(Checked ? Brushes.Green : Brushes.WhiteSmoke, circle);
            }
        }
        #endregion
    }
}
