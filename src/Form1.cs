/*
 * Shows one GDI+ hatch style three ways: filled directly with a GDI+ HatchBrush, drawn as an
 * enlarged 8x8 pixel grid, and redrawn in SkiaSharp by repeating a path built from that grid.
 * GetHatchPattern renders a single tile to a bitmap and turns its black pixels into points stored
 * in _currentPattern, which both the preview panel and the Skia paint read. Changing the list
 * selection or the invert checkbox rebuilds that list and then repaints every view, so the list
 * must be rebuilt before the dependent controls repaint. One Stopwatch is shared by the GDI+ and
 * Skia paint handlers, each starting it, reading it and resetting it. The OpenGL checkbox swaps
 * which of the two Skia controls sits in the layout cell.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;

using SkiaSharp;
using SkiaSharp.Views.Desktop;

namespace GdiplusHatchesToSkia
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Edge of one hatch tile in pixels; it sizes the sampling bitmap and sets the repeat step
        /// of the Skia path effect.
        /// </summary>
        private const int _matrixSize = 8;
        /// <summary>
        /// Inset in pixels between each panel's edge and the area that is filled with the pattern.
        /// </summary>
        private const int _padding = 20;
        /// <summary>
        /// Each tile pixel becomes a 10x10 square in the preview, so the enlarged grid is 80x80.
        /// </summary>
        private const int _previewScale = 10;

        /// <summary>
        /// Shared by both renderers; Start on a stopped watch continues from its current elapsed
        /// value, so each paint zeroes it with Reset after reading it.
        /// </summary>
        private readonly Stopwatch _timer = new();

        /// <summary>
        /// Gives the field a valid pattern before the list's first SelectedIndexChanged rebuilds
        /// it.
        /// </summary>
        private List<SKPoint> _currentPattern = GetHatchPattern(HatchStyle.Horizontal, false);

        public Form1()
        {
            InitializeComponent();
            // Called directly so that at startup, with the box unchecked, the raster SKControl
            // takes the layout cell both Skia controls were given, and the GL control is moved
            // out.
            UseOpenGL_CheckedChanged(this, EventArgs.Empty);

            // Adds the enum values in order from 0, so a list index equals its HatchStyle value;
            // RebuildPreviews and Gdiplus_Paint cast SelectedIndex back on that basis.
            for (var hatch = HatchStyle.Horizontal; hatch <= HatchStyle.SolidDiamond; hatch++)
            {
                lstHatches.Items.Add(hatch);
            }

            // Raises SelectedIndexChanged, which runs RebuildPreviews for the first style.
            lstHatches.SelectedIndex = 0;
        }

        private void RebuildPreviews(object sender, EventArgs e)
        {
            pnlGdiplus.Refresh();

            // Must run before the preview and Skia refreshes below, because they draw from
            // _currentPattern.
            _currentPattern = GetHatchPattern((HatchStyle) lstHatches.SelectedIndex, chkInvertPattern.Checked);
            pnlPreview.Refresh();

            cnvSkiaSharp.Refresh();
            skgSkiaSharp.Refresh();
        }

        private void Gdiplus_Resize(object sender, EventArgs e)
        {
            pnlGdiplus.Refresh();
        }

        private void Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The cell position is read from the control being removed before it leaves the table;
        /// giving it the form as parent takes it out of the layout, and SuspendLayout holds off
        /// relayout until both moves are done.
        /// </summary>
        private void UseOpenGL_CheckedChanged(object sender, EventArgs e)
        {
            Control activeControl = chkUseOpenGL.Checked ? skgSkiaSharp : cnvSkiaSharp;
            Control inactiveControl = chkUseOpenGL.Checked ? cnvSkiaSharp : skgSkiaSharp;
            var position = tlpMain.GetCellPosition(inactiveControl);

            tlpMain.SuspendLayout();
            inactiveControl.Visible = false;
            inactiveControl.Parent = this;
            activeControl.Parent = tlpMain;
            tlpMain.SetCellPosition(activeControl, position);
            activeControl.Visible = true;
            tlpMain.ResumeLayout();
            inactiveControl.Refresh();
        }

        /// <summary>
        /// SmoothingMode.None keeps the tile free of blended pixels, so an exact colour comparison
        /// decides each point. Points are in tile pixel units from 0 to 7, giving at most 64. When
        /// the pattern is inverted, the black pixels are the gaps between hatch lines.
        /// </summary>
        private static List<SKPoint> GetHatchPattern(HatchStyle hatch, bool inverted)
        {
            var pattern = new List<SKPoint>();

            using var tiles = new Bitmap(_matrixSize, _matrixSize);
            using var tg = Graphics.FromImage(tiles);

            tg.SmoothingMode = SmoothingMode.None;

            var foreColor = inverted ? Color.White : Color.Black;
            var backColor = inverted ? Color.Black : Color.White;

            using (var b = new HatchBrush(hatch, foreColor, backColor))
            {
                var r = new Rectangle(0, 0,
                    _matrixSize, _matrixSize);

                tg.FillRectangle(b, r);
            }

            // For the three diagonal styles, the pixels of the black hatch line differ from pure
            // black; an inverted tile has no black line, so its pure black background is matched
            // as for every other style. Only pixels exactly equal to match become points.
            var match = !inverted &&
                        (hatch == HatchStyle.ForwardDiagonal ||
                         hatch == HatchStyle.BackwardDiagonal ||
                         hatch == HatchStyle.DiagonalCross)
                ? unchecked((int) 0xFF151515)
                : Color.Black.ToArgb();

            for (var y = 0; y < _matrixSize; y++)
            {
                for (var x = 0; x < _matrixSize; x++)
                {
                    if (tiles.GetPixel(x, y).ToArgb() == match)
                    {
                        pattern.Add(new SKPoint(x, y));
                    }
                }
            }

            return pattern;
        }

        /// <summary>
        /// Timing covers creating the Graphics, clearing and filling; the border is drawn after the
        /// label is set, so it is not counted.
        /// </summary>
        private void Gdiplus_Paint(object sender, PaintEventArgs e)
        {
            _timer.Start();

            using var g = Graphics.FromHwndInternal(pnlGdiplus.Handle);

            g.Clear(pnlGdiplus.BackColor);

            var r = pnlGdiplus.ClientRectangle;

            r.Inflate(-_padding, -_padding);

            var foreColor = Color.Black;
            var backColor = Color.White;

            if (chkInvertPattern.Checked)
            {
                foreColor = Color.White;
                backColor = Color.Black;
            }

            using var b = new HatchBrush((HatchStyle) lstHatches.SelectedIndex, foreColor, backColor);

            // Starts the hatch tile at the inset corner, (20, 20), instead of the panel origin.
            g.RenderingOrigin = new Point(_padding, _padding);
            g.FillRectangle(b, r);

            var time = (double) _timer.ElapsedTicks / Stopwatch.Frequency * 1000;

            _timer.Reset();

            lblGdiplusTime.Text = $@"Rendering in {time:0.00} ms.";

            r = pnlGdiplus.ClientRectangle;
            // A 1-pixel GDI+ outline covers Width+1 columns, so shrinking by one keeps the right
            // and bottom edges inside the panel.
            r.Width -= 1;
            r.Height -= 1;

            g.DrawRectangle(Pens.Black, r);
        }

        /// <summary>
        /// Each point becomes a 10x10 square, and the 80x80 grid is centred; for a 160x160 panel
        /// the offset is 40, so point (3, 2) fills the square at (70, 60).
        /// </summary>
        private void Preview_Paint(object sender, PaintEventArgs e)
        {
            // An empty pattern leaves the panel unpainted.
            if (_currentPattern == null || _currentPattern.Count == 0)
            {
                return;
            }

            using var path = new GraphicsPath();

            foreach (var p in _currentPattern)
            {
                var l = new Point((int) p.X * _previewScale, (int) p.Y * _previewScale);
                var r = new Rectangle(l, new Size(_previewScale, _previewScale));

                path.AddRectangle(r);
            }

            using var m = new Matrix();

            var size = _previewScale * _matrixSize;

            var offsetX = (pnlPreview.ClientRectangle.Width - size) / 2;
            var offsetY = (pnlPreview.ClientRectangle.Height - size) / 2;

            m.Translate(offsetX, offsetY);
            path.Transform(m);

            e.Graphics.Clear(pnlPreview.BackColor);

            var right = offsetX + size;
            var bottom = offsetY + size;

            using (var pen = new Pen(Color.FromArgb(248, 248, 248)))
            {
                // The bounds are inclusive, so nine lines are drawn in each direction, and they
                // frame all 8 cells.
                for (var x = offsetX; x <= right; x += _previewScale)
                {
                    e.Graphics.DrawLine(pen, new Point(x, offsetY), new Point(x, bottom));
                }

                for (var y = offsetY; y <= bottom; y += _previewScale)
                {
                    e.Graphics.DrawLine(pen, new Point(offsetX, y), new Point(right, y));
                }

                e.Graphics.FillPath(Brushes.Black, path);

                var r = new Rectangle(offsetX, offsetY, size, size);

                e.Graphics.DrawRectangle(Pens.LightGray, r);
            }
        }

        private void SkiaSharp_PaintSurface(object sender, SKPaintGLSurfaceEventArgs e)
        {
            SkiaPaintCanvas(e.Surface.Canvas, skgSkiaSharp);
        }

        private void SkiaSharp_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            SkiaPaintCanvas(e.Surface.Canvas, cnvSkiaSharp);
        }

        /// <summary>
        /// Path s covers the whole surface and p holds one unit square per pattern pixel. The 2D
        /// path effect scaled by 8 stamps p once per 8-pixel lattice cell wherever s is filled. The
        /// clip limits the result to the inset area, and the radial gradient colours the stamped
        /// squares.
        /// </summary>
        private void SkiaPaintCanvas(SKCanvas canvas, Control control)
        {
            _timer.Start();

            if (_currentPattern == null || _currentPattern.Count == 0)
            {
                return;
            }

            SKRect r = canvas.DeviceClipBounds;

            using var s = new SKPath();

            s.AddRect(r);

            using var p = new SKPath();

            foreach (var v in _currentPattern)
            {
                p.AddRect(new SKRect(v.X, v.Y, v.X + 1, v.Y + 1));
            }

            r.Inflate(-_padding, -_padding);

            // The offset is computed from the inset left and top. For a left edge of 20, 20 % 8 =
            // 4; since that is at least 4 it becomes -4, and subtracting 4 gives -8. For a left
            // edge of 18 the result is 2 - 4 = -2.
            var alignX = _matrixSize / 2;
            var alignY = _matrixSize / 2;
            var x = r.Left % _matrixSize;
            var y = r.Top % _matrixSize;

            if (x >= alignX)
                x -= _matrixSize;

            if (y >= alignY)
                y -= _matrixSize;

            x -= alignX;
            y -= alignY;

            p.Transform(SKMatrix.CreateTranslation(x, y));

            var colors = new[] {SKColors.Black, SKColors.Blue};

            // Black at the centre shades to blue at half the inset width; Clamp keeps the pixels
            // beyond that radius blue.
            using var shader = SKShader.CreateRadialGradient(new SKPoint(r.MidX, r.MidY), r.Width / 2, colors,
                SKShaderTileMode.Clamp);
            using var b = new SKPaint
            {
                Shader = shader
            };
            using var effect = SKPathEffect.Create2DPath(SKMatrix.CreateScale(_matrixSize, _matrixSize), p);

            // Drawing is skipped when SkiaSharp does not return an effect.
            if (effect == null)
            {
                return;
            }

            b.PathEffect = effect;

            canvas.Clear(SKColors.White);
            canvas.Save();
            // Antialiasing is off, so the clip edge falls on whole pixels and does not blend the
            // squares it cuts.
            canvas.ClipRect(r, SKClipOperation.Intersect, false);
            canvas.DrawPath(s, b);

            // Read before the canvas is restored and the border is drawn, so only the pattern fill
            // is timed.
            var time = (double) _timer.ElapsedTicks / Stopwatch.Frequency * 1000;

            _timer.Reset();

            lblSkiaTime.Text = $@"Rendering in {time:0.00} ms.";

            canvas.Restore();

            r = canvas.DeviceClipBounds;
            
            if (control == skgSkiaSharp)
            {
                r.Offset(1, 0);
            }

            // Pulls the right and bottom edges in by one pixel so the 1-pixel border stays on the
            // surface.
            r.Right -= 1;
            r.Bottom -= 1;

            using var sp = new SKPaint { IsStroke = true, StrokeWidth = 1, Color = SKColors.Black };

            canvas.DrawRect(r, sp);
        }
    }
}
