// A replacement for SKControl of the SkiaSharp.Views.WindowsForms package, which no registry here
// serves: each paint hands the handlers a raster SKSurface over the pixels of a bitmap, then draws
// that bitmap on the control.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SkiaSharp.Views.Desktop
{
    public class SKControl : Control
    {
        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintRaster(this, e.Graphics, surface => PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface)));
        }

        internal static void PaintRaster(Control control, Graphics graphics, Action<SKSurface> paint)
        {
            using var bitmap = new Bitmap(control.Width, control.Height, PixelFormat.Format32bppPArgb);
            var data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite,
                bitmap.PixelFormat);

            using (var surface = SKSurface.Create(
                       new SKImageInfo(bitmap.Width, bitmap.Height, SKColorType.Bgra8888, SKAlphaType.Premul),
                       data.Scan0, data.Stride))
            {
                paint(surface);
                surface.Canvas.Flush();
            }

            bitmap.UnlockBits(data);
            graphics.DrawImage(bitmap, 0, 0);
        }
    }

    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface)
        {
            Surface = surface;
        }

        public SKSurface Surface { get; }
    }
}
