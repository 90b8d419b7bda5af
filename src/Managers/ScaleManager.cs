/*
 * Converts pixel values between a 96 DPI base and the screen's DPI through one shared instance.
 * SetupScaling must run first, because until then the factor is 0 and Scale returns 0. At 144 DPI
 * the factor is 1.5, so Scale(10) is 15, and results are truncated, so Scale(3) is 4.
 */
using System.Drawing;

namespace quaviVio.Managers
{
    public class ScaleManager
    {
      public static readonly ScaleManager Manager = new ScaleManager();
      private float dpi;
      private double dpiFactor;

      public void SetupScaling(System.Windows.Forms.Control control)
      {
        var graphics = control.CreateGraphics();
        this.dpi = graphics.DpiX; // DPI is equal in both X and Y - just an assumption
        graphics.Dispose();
        // The factor is a ratio of dots per inch to the 96 baseline, so a 120 DPI screen gives
        // 1.25.
        this.dpiFactor = this.dpi / 96.0; // 96 is default "just because" DPI
      }

      public int Scale(int value)
      {
        return (int)(value * this.dpiFactor);
      }

      public Size ScaleSize(Size size) 
      {
        return new Size(Scale(size.Width), Scale(size.Height));
      }

      public int Unscale(int value)
      {
        return (int)(value / this.dpiFactor);
      }

      public Size UnscaleSize(Size size)
      {
        return new Size(Unscale(size.Width), Unscale(size.Height));
      }

    }
}
