// A stand-in for SKGLControl of the SkiaSharp.Views.WindowsForms package: there is no OpenGL device
// here, so it paints through the same raster surface as SKControl and only keeps VSync.
using System;
using System.Windows.Forms;

namespace SkiaSharp.Views.Desktop
{
    public class SKGLControl : Control
    {
        public bool VSync { get; set; }

        public event EventHandler<SKPaintGLSurfaceEventArgs> PaintSurface;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SKControl.PaintRaster(this, e.Graphics,
                surface => PaintSurface?.Invoke(this, new SKPaintGLSurfaceEventArgs(surface)));
        }
    }

    public class SKPaintGLSurfaceEventArgs : EventArgs
    {
        public SKPaintGLSurfaceEventArgs(SKSurface surface)
        {
            Surface = surface;
        }

        public SKSurface Surface { get; }
    }
}
