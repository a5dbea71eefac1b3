/*
 * These tests open Form1 as Program does and drive it only through controls found by name: the
 * hatch list, the invert and OpenGL check boxes, and the close button. They read results back as
 * 8×8 strings of '#' and '.', one from the preview panel's cells and one from the first tile of
 * the Skia view, so two views can be compared with one string assertion. Most checks render a
 * control with DrawToBitmap, while the GDI+ panel is read from the screen instead. After every
 * change, Application.DoEvents runs before anything is read.
 */
using System.Drawing.Drawing2D;
using System.Text;

namespace GdiplusHatchesToSkia.Tests
{
    // Drives Form1 as Program runs it, through its controls, and reads what the views paint.
    public class Form1Tests
    {
        /// <summary>
        /// Side of one hatch tile in pixels; Rows loops over it and the tiling check uses it as the
        /// modulus.
        /// </summary>
        private const int Tile = 8;
        /// <summary>
        /// Offset from the Skia view's edge where its tiled rectangle starts; the band between the
        /// edge and this offset is expected to be white.
        /// </summary>
        private const int Padding = 20;
        /// <summary>
        /// Each tile pixel shows in the preview as a square this many pixels wide, so the grid is
        /// 80 pixels across.
        /// </summary>
        private const int PreviewScale = 10;

        [Fact]
        public void Start_ListsTheStylesAndPaintsTheSkiaView()
        {
            using var form = Show();
            var list = Find<ListBox>(form, "lstHatches");
            var skia = Find<Control>(form, "cnvSkiaSharp");

            Assert.Equal("GDI+ Patterns to Skia/Skia Canvas Conversion", form.Text);
            // HatchStyle has values 0 through 52, so the list holds each style once, in enum
            // order.
            Assert.Equal(53, list.Items.Count);
            Assert.Equal(HatchStyle.Horizontal, list.Items[0]);
            Assert.Equal(HatchStyle.SolidDiamond, list.Items[52]);
            Assert.Equal(0, list.SelectedIndex);
            var preview = Find<Control>(form, "pnlPreview");
            Assert.True(Find<Control>(form, "tlpMain").ClientRectangle.Contains(preview.Bounds));
            Assert.False(list.Bounds.IntersectsWith(preview.Bounds));
            Assert.False(list.Bounds.IntersectsWith(skia.Bounds));

            using var view = Draw(skia);
            Assert.Contains('#', SkiaTile(view));
            Assert.Equal(PreviewTile(form), SkiaTile(view));
            // The pixel at (10, 10) lies in the padding band, while the view's corner pixel is
            // expected to be black.
            Assert.Equal(Color.White.ToArgb(), view.GetPixel(Padding / 2, Padding / 2).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), view.GetPixel(0, 0).ToArgb());
        }

        [Fact]
        public void PickStyle_VerticalAfterHorizontalTurnsRowsIntoColumns()
        {
            using var form = Show();
            var horizontal = PreviewTile(form);

            Select(form, HatchStyle.Vertical);

            // Each of the 8 rows is entirely '.' or entirely '#', which is why transposing turns
            // the rows into columns.
            Assert.Matches("^(\\.{8}|#{8})(\n(\\.{8}|#{8})){7}$", horizontal);
            Assert.Equal(Transpose(horizontal), PreviewTile(form));
            using var view = Draw(Find<Control>(form, "cnvSkiaSharp"));
            Assert.Equal(Transpose(horizontal), SkiaTile(view));
        }

        [Fact]
        public void Invert_ShowsTheInvertedTile()
        {
            using var form = Show();
            Select(form, HatchStyle.Cross);
            var plain = PreviewTile(form);

            Find<CheckBox>(form, "chkInvertPattern").Checked = true;
            Application.DoEvents();

            Assert.Equal(Complement(plain), PreviewTile(form));

            // The invert box stays checked, so this checks that the Skia view follows the inverted
            // preview for a second style as well.
            Select(form, HatchStyle.ForwardDiagonal);
            using var view = Draw(Find<Control>(form, "cnvSkiaSharp"));
            Assert.Contains('#', PreviewTile(form));
            Assert.Equal(PreviewTile(form), SkiaTile(view));
        }

        [Fact]
        public void UseOpenGL_SwapsTheSkiaViewsInTheirCell()
        {
            using var form = Show();
            var table = Find<TableLayoutPanel>(form, "tlpMain");
            var raster = Find<Control>(form, "cnvSkiaSharp");
            var gl = Find<Control>(form, "skgSkiaSharp");
            var useOpenGL = Find<CheckBox>(form, "chkUseOpenGL");
            var cell = table.GetCellPosition(raster);
            var bounds = raster.Bounds;

            // Before the switch, the GL view is hidden and sits outside the table.
            Assert.False(gl.Visible);
            Assert.NotSame(table, gl.Parent);

            useOpenGL.Checked = true;
            Application.DoEvents();

            Assert.Same(table, gl.Parent);
            Assert.True(gl.Visible);
            Assert.Equal(cell, table.GetCellPosition(gl));
            Assert.Equal(bounds, gl.Bounds);
            Assert.False(raster.Visible);
            Assert.NotSame(table, raster.Parent);
            // The bitmap is disposed before the switch back, which must hand the cell and the
            // bounds back to the raster view.
            using (var view = Draw(gl))
            {
                Assert.Equal(PreviewTile(form), SkiaTile(view));
            }

            useOpenGL.Checked = false;
            Application.DoEvents();

            Assert.Same(table, raster.Parent);
            Assert.True(raster.Visible);
            Assert.Equal(bounds, raster.Bounds);
            Assert.False(gl.Visible);
            Assert.NotSame(table, gl.Parent);
        }

        [Fact]
        public void GdiplusView_PaintsTheHatchAndRepaintsAtItsNewSize()
        {
            using var form = Show();
            var gdiplus = Find<Panel>(form, "pnlGdiplus");
            var oldSize = gdiplus.Size;

            Assert.Equal(Find<Control>(form, "cnvSkiaSharp").Size, oldSize);
            // Pixels are copied from the screen, so the form has to be visible and uncovered while
            // this runs.
            using (var screen = FromScreen(gdiplus))
            {
                Assert.Equal(Color.Black.ToArgb(), screen.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), screen.GetPixel(oldSize.Width - 1, oldSize.Height - 1).ToArgb());
                // Samples the column x = 28 over rows 20 to 35, two tiles deep inside the padding,
                // where the hatch should show both colours.
                var inside = Enumerable.Range(Padding, 2 * Tile).Select(y => screen.GetPixel(Padding + Tile, y).ToArgb());
                Assert.Contains(Color.Black.ToArgb(), inside);
                Assert.Contains(Color.White.ToArgb(), inside);
            }

            // The number may use either '.' or ',' as its separator, depending on culture.
            Assert.Matches(@"^Rendering in [\d.,]+ ms\.$", Find<Label>(form, "lblGdiplusTime").Text);

            // Growing the form should widen the panel, and its new bottom-right pixel is black
            // only if the panel repainted over the added area.
            form.Size += new Size(200, 100);
            Application.DoEvents();

            Assert.True(gdiplus.Width > oldSize.Width && gdiplus.Height > oldSize.Height);
            using (var screen = FromScreen(gdiplus))
            {
                Assert.Equal(Color.Black.ToArgb(), screen.GetPixel(gdiplus.Width - 1, gdiplus.Height - 1).ToArgb());
            }
        }

        [Fact]
        public void Close_ClosesTheForm()
        {
            // There is no using here because the click itself is expected to dispose the form.
            var form = Show();

            Find<Button>(form, "btnClose").PerformClick();

            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Skia_TilingStartsAtThePaddedCorner()
        {
            using var form = Show();
            Select(form, HatchStyle.Shingle);
            // The tile is flattened to 64 characters, indexed as row × 8 + column.
            var tile = PreviewTile(form).Replace("\n", "");

            using var view = Draw(Find<Control>(form, "cnvSkiaSharp"));
            var wrong = 0;
            for (var y = Padding; y < view.Height - Padding; y++)
            {
                for (var x = Padding; x < view.Width - Padding; x++)
                {
                    // For example, at y = 29 and x = 37 the index is (9 % 8) × 8 + 17 % 8 = 9,
                    // which is row 1, column 1 of the tile.
                    var expected = tile[(y - Padding) % Tile * Tile + (x - Padding) % Tile] == '#';
                    if (IsGradient(view.GetPixel(x, y)) != expected)
                    {
                        wrong++;
                    }
                }
            }

            // Mismatches are counted rather than asserted pixel by pixel, so one failure reports
            // the whole interior.
            Assert.Equal(0, wrong);
        }

        [Fact]
        public void Preview_GridIsCentredInItsPanel()
        {
            using var form = Show();
            var preview = Find<Panel>(form, "pnlPreview");
            var size = Tile * PreviewScale;
            var left = (preview.ClientSize.Width - size) / 2;
            var top = (preview.ClientSize.Height - size) / 2;

            using var bitmap = Draw(preview);

            Assert.True(left > 0 && top > 0);
            // LightGray is expected at both outer corners of the grid, and the panel's own back
            // colour one pixel outside them.
            Assert.Equal(Color.LightGray.ToArgb(), bitmap.GetPixel(left, top).ToArgb());
            Assert.Equal(Color.LightGray.ToArgb(), bitmap.GetPixel(left + size, top + size).ToArgb());
            Assert.Equal(preview.BackColor.ToArgb(), bitmap.GetPixel(left - 1, top - 1).ToArgb());
            Assert.Equal(preview.BackColor.ToArgb(), bitmap.GetPixel(left + size + 1, top + size + 1).ToArgb());
        }

        private static Form1 Show()
        {
            var form = new Form1();
            form.Show();
            // Lets the new form handle its pending layout and paint messages before a test reads
            // any control.
            Application.DoEvents();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Single throws if the name matches no control or several, and the cast throws if the
            // type is wrong.
            return (T) form.Controls.Find(name, true).Single();
        }

        private static void Select(Form form, HatchStyle hatch)
        {
            // This relies on the list index equalling the enum value, which the first test checks.
            Find<ListBox>(form, "lstHatches").SelectedIndex = (int) hatch;
            Application.DoEvents();
        }

        private static Bitmap Draw(Control control)
        {
            // The caller owns and disposes the bitmap.
            var bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        private static Bitmap FromScreen(Control control)
        {
            // Flushes pending paints so the screen shows the control's current state.
            Application.DoEvents();
            var bitmap = new Bitmap(control.Width, control.Height);
            using var g = Graphics.FromImage(bitmap);
            g.CopyFromScreen(control.PointToScreen(Point.Empty), Point.Empty, control.Size);
            return bitmap;
        }

        // The preview's 8×8 squares as rows of '#' (filled black) and '.'.
        private static string PreviewTile(Form form)
        {
            var preview = Find<Panel>(form, "pnlPreview");
            // Half a cell is added so that each sample falls at a cell's centre, away from the
            // grid lines; with a 200-pixel client width, cell 0 is sampled at 65 and cell 3 at 95.
            var left = (preview.ClientSize.Width - Tile * PreviewScale) / 2 + PreviewScale / 2;
            var top = (preview.ClientSize.Height - Tile * PreviewScale) / 2 + PreviewScale / 2;
            using var bitmap = Draw(preview);
            return Rows((x, y) => bitmap.GetPixel(left + x * PreviewScale, top + y * PreviewScale).ToArgb() ==
                                  Color.Black.ToArgb());
        }

        // The first tile of the Skia view inside its padded rectangle, '#' where the gradient shows.
        private static string SkiaTile(Bitmap view)
        {
            // One view pixel per tile pixel, so the Skia tile is expected at 1:1 scale.
            return Rows((x, y) => IsGradient(view.GetPixel(Padding + x, Padding + y)));
        }

        // The radial gradient runs from black to blue.
        private static bool IsGradient(Color color)
        {
            // The white background fails this check on red and green, and partly transparent
            // pixels fail it on alpha.
            return color.R == 0 && color.G == 0 && color.A == 255;
        }

        private static string Rows(Func<int, int, bool> filled)
        {
            var rows = new StringBuilder();
            for (var y = 0; y < Tile; y++)
            {
                for (var x = 0; x < Tile; x++)
                {
                    rows.Append(filled(x, y) ? '#' : '.');
                }

                // Rows are joined by '\n' with none after the last one, matching the pattern that
                // the Vertical test asserts.
                rows.Append(y < Tile - 1 ? "\n" : "");
            }

            return rows.ToString();
        }

        private static string Transpose(string tile)
        {
            var rows = tile.Split('\n');
            // Cell (x, y) of the result reads row x, column y of the input, so a first row of
            // "#......." becomes the first column.
            return Rows((x, y) => rows[x][y] == '#');
        }

        private static string Complement(string tile)
        {
            // Any other character, such as '\n', passes through unchanged.
            return new string(tile.Select(c => c == '#' ? '.' : c == '.' ? '#' : c).ToArray());
        }
    }
}
