namespace GdiplusHatchesToSkia
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.chkUseOpenGL = new System.Windows.Forms.CheckBox();
            this.chkInvertPattern = new System.Windows.Forms.CheckBox();
            this.lblGdiplusTime = new System.Windows.Forms.Label();
            this.lblSkiaTime = new System.Windows.Forms.Label();
            this.lstHatches = new System.Windows.Forms.ListBox();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.pnlGdiplus = new System.Windows.Forms.Panel();
            this.cnvSkiaSharp = new SkiaSharp.Views.Desktop.SKControl();
            this.skgSkiaSharp = new SkiaSharp.Views.Desktop.SKGLControl();
            this.btnClose = new System.Windows.Forms.Button();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpMain.Controls.Add(this.btnClose, 2, 0);
            this.tlpMain.Controls.Add(this.chkUseOpenGL, 2, 1);
            this.tlpMain.Controls.Add(this.chkInvertPattern, 2, 2);
            this.tlpMain.Controls.Add(this.lblGdiplusTime, 0, 2);
            this.tlpMain.Controls.Add(this.lblSkiaTime, 1, 2);
            this.tlpMain.Controls.Add(this.lstHatches, 2, 3);
            this.tlpMain.Controls.Add(this.pnlPreview, 2, 4);
            this.tlpMain.Controls.Add(this.pnlGdiplus, 0, 3);
            this.tlpMain.Controls.Add(this.cnvSkiaSharp, 1, 3);
            this.tlpMain.Controls.Add(this.skgSkiaSharp, 1, 3);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(12);
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(942, 663);
            this.tlpMain.TabIndex = 0;
            // 
            // chkUseOpenGL
            // 
            this.chkUseOpenGL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chkUseOpenGL.AutoSize = true;
            this.chkUseOpenGL.Location = new System.Drawing.Point(671, 38);
            this.chkUseOpenGL.Name = "chkUseOpenGL";
            this.chkUseOpenGL.Size = new System.Drawing.Size(196, 19);
            this.chkUseOpenGL.TabIndex = 9;
            this.chkUseOpenGL.Text = "Use &OpenGL acceleration";
            this.chkUseOpenGL.UseVisualStyleBackColor = true;
            this.chkUseOpenGL.CheckedChanged += new System.EventHandler(this.UseOpenGL_CheckedChanged);
            // 
            // chkInvertPattern
            // 
            this.chkInvertPattern.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chkInvertPattern.AutoSize = true;
            this.chkInvertPattern.Location = new System.Drawing.Point(671, 63);
            this.chkInvertPattern.Name = "chkInvertPattern";
            this.chkInvertPattern.Size = new System.Drawing.Size(93, 19);
            this.chkInvertPattern.TabIndex = 8;
            this.chkInvertPattern.Text = "Invert pattern";
            this.chkInvertPattern.UseVisualStyleBackColor = true;
            this.chkInvertPattern.CheckedChanged += new System.EventHandler(this.RebuildPreviews);
            // 
            // lblGdiplusTime
            // 
            this.lblGdiplusTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblGdiplusTime.AutoSize = true;
            this.lblGdiplusTime.Location = new System.Drawing.Point(97, 63);
            this.lblGdiplusTime.Name = "lblGdiplusTime";
            this.lblGdiplusTime.Size = new System.Drawing.Size(88, 15);
            this.lblGdiplusTime.TabIndex = 7;
            this.lblGdiplusTime.Text = "Rendering in ...";
            // 
            // lblSkiaTime
            // 
            this.lblSkiaTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSkiaTime.AutoSize = true;
            this.lblSkiaTime.Location = new System.Drawing.Point(567, 63);
            this.lblSkiaTime.Name = "lblSkiaTime";
            this.lblSkiaTime.Size = new System.Drawing.Size(88, 15);
            this.lblSkiaTime.TabIndex = 7;
            this.lblSkiaTime.Text = "Rendering in ...";
            // 
            // lstHatches
            // 
            this.lstHatches.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstHatches.FormattingEnabled = true;
            this.lstHatches.ItemHeight = 15;
            this.lstHatches.Location = new System.Drawing.Point(12, 88);
            this.lstHatches.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.lstHatches.Name = "lstHatches";
            this.lstHatches.Size = new System.Drawing.Size(639, 563);
            this.lstHatches.TabIndex = 3;
            this.lstHatches.SelectedIndexChanged += new System.EventHandler(this.RebuildPreviews);
            // 
            // pnlPreview
            // 
            this.pnlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlPreview.Location = new System.Drawing.Point(771, 667);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(160, 160);
            this.pnlPreview.TabIndex = 1;
            this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.Preview_Paint);
            // 
            // pnlGdiplus
            // 
            this.pnlGdiplus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGdiplus.Location = new System.Drawing.Point(12, 667);
            this.pnlGdiplus.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.pnlGdiplus.Name = "pnlGdiplus";
            this.tlpMain.SetRowSpan(this.pnlGdiplus, 2);
            this.pnlGdiplus.Size = new System.Drawing.Size(0, 0);
            this.pnlGdiplus.TabIndex = 2;
            this.pnlGdiplus.Paint += new System.Windows.Forms.PaintEventHandler(this.Gdiplus_Paint);
            this.pnlGdiplus.Resize += new System.EventHandler(this.Gdiplus_Resize);
            // 
            // cnvSkiaSharp
            // 
            this.cnvSkiaSharp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cnvSkiaSharp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cnvSkiaSharp.Location = new System.Drawing.Point(657, 88);
            this.cnvSkiaSharp.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.cnvSkiaSharp.Name = "cnvSkiaSharp";
            this.tlpMain.SetRowSpan(this.cnvSkiaSharp, 2);
            this.cnvSkiaSharp.Size = new System.Drawing.Size(273, 563);
            this.cnvSkiaSharp.TabIndex = 10;
            this.cnvSkiaSharp.Visible = false;
            this.cnvSkiaSharp.PaintSurface += new System.EventHandler<SkiaSharp.Views.Desktop.SKPaintSurfaceEventArgs>(this.SkiaSharp_PaintSurface);
            // 
            // skgSkiaSharp
            // 
            this.skgSkiaSharp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skgSkiaSharp.Location = new System.Drawing.Point(657, 88);
            this.skgSkiaSharp.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.skgSkiaSharp.Name = "skgSkiaSharp";
            this.tlpMain.SetRowSpan(this.skgSkiaSharp, 2);
            this.skgSkiaSharp.Size = new System.Drawing.Size(273, 563);
            this.skgSkiaSharp.TabIndex = 11;
            this.skgSkiaSharp.VSync = true;
            this.skgSkiaSharp.PaintSurface += new System.EventHandler<SkiaSharp.Views.Desktop.SKPaintGLSurfaceEventArgs>(this.SkiaSharp_PaintSurface);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top)));
            this.btnClose.Location = new System.Drawing.Point(887, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(43, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(942, 663);
            this.ControlBox = false;
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "Form1";
            this.Text = "GDI+ Patterns to Skia/Skia Canvas Conversion";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ListBox lstHatches;
        private System.Windows.Forms.Panel pnlPreview;
        private System.Windows.Forms.Panel pnlGdiplus;
        private SkiaSharp.Views.Desktop.SKControl cnvSkiaSharp;
        private System.Windows.Forms.CheckBox chkInvertPattern;
        private System.Windows.Forms.Label lblGdiplusTime;
        private System.Windows.Forms.Label lblSkiaTime;
        private SkiaSharp.Views.Desktop.SKGLControl skgSkiaSharp;
        private System.Windows.Forms.CheckBox chkUseOpenGL;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
    }
}
