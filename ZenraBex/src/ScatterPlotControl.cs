using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ZenraBex
{
	/// <summary>
	/// A group of points drawn in one color.
	/// </summary>
	public class DataSeries
	{
		public IList<Cartesian2DPoint> Points { get; set; }
		public Color Color { get; set; }
	}

	public class ScatterPlotControl : UserControl
	{
		private System.ComponentModel.IContainer components;
		Color _backgroundColor = Color.WhiteSmoke;
		List<DataSeries> _seriesList = new List<DataSeries>();
		double _xMax = 25000.0, _yMax = 25000.0;
		/// <summary>
		/// Threshold angle in radians and two radii in data units. All three are null until
		/// SetThresholds assigns them together.
		/// </summary>
		float? _θ, _r1, _r2;

		public ScatterPlotControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Axis maxima in data units, mapped onto the 600-pixel bitmap.
		/// </summary>
		public ScatterPlotControl(double xMax, double yMax)
		{
			this._xMax = xMax;
			this._yMax = yMax;
		}

		/// <summary>
		/// Does not repaint; the caller must Invalidate.
		/// </summary>
		public void AddSeries(DataSeries series)
		{
			_seriesList.Add(series);
		}

		public void SetThresholds(float θ, float r1, float r2)
		{
			this._θ = θ;
			this._r1 = r1;
			this._r2 = r2;
		}

		void SetBackground(Color color)
		{
			_backgroundColor = color;
			Invalidate();
		}
		
		protected override unsafe void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// graphics will be drawn on a temporary 600x600 bitmap first, and then we will copy over the result to the control.

			var temp = new Bitmap(600, 600);
			// Data units per pixel. With 25000 over 600 that is about 41.67, so amplitude 12500
			// lands on pixel 300.
			double xScaler = _xMax / temp.Width;
			double yScaler = _yMax / temp.Height;

			var g = Graphics.FromImage(temp);

			// draw a background
			using (var backgroundBrush = new SolidBrush(_backgroundColor))
			{
				g.FillRectangle(backgroundBrush, 0, 0, 600, 600);
			}

			// draw θ and arcs for r1 r2 if appropriate
			if (_θ < Math.PI / 4 && _θ.HasValue)	//if _θ < 45 deg
			{
				// A 600-pixel line from the bottom-left corner at angle θ. For θ = π/6 it ends at
				// (520, 299).
				var l_x = (float)Math.Round(Math.Cos(_θ.Value) * 600);
				var l_y = (float)Math.Round(Math.Sin(_θ.Value) * 600);
				g.DrawLine(Pens.Black, 0, 599, l_x, 599 - l_y);
			}
			else if (_θ > Math.PI / 4 && _θ.HasValue)			//if _θ > 45 deg
			{
				var l_x = (float)Math.Round(Math.Cos(_θ.Value) * 600);
				var l_y = (float)Math.Round(Math.Sin(_θ.Value) * 600);
				g.DrawLine(Pens.Black, 0, 599, l_x, 599 - l_y);
			}
			else															//if _θ == 45 deg
			{
				// Also reached when _θ is null, because lifted comparisons with null are false, so
				// the diagonal is drawn by default.
				g.DrawLine(Pens.Black, 0, 599, 599, 0);
			}

			// A single pixel radius describes a circle only when both axes share one scale.
			if (this._r1.HasValue && this._r2.HasValue && this._xMax == this._yMax)
			{
				var r1L = (this._r1 * 600) / this._xMax; //this._xMax == this._yMax
				var r2L = (this._r2 * 600) / this._xMax; //this._xMax == this._yMax;

				// DrawArc angles are degrees measured clockwise from +x with y pointing down, so
				// 270 points straight up from the bottom-left center.
				var arcTheta = (float)(this._θ.Value * 180 / Math.PI);
				var a1start = 90 - arcTheta;
				var a1sweep = (arcTheta);
				var a2start = 270.0f;
				var a2sweep = (270.0f + 90 - arcTheta);
				g.DrawArc(Pens.Black, (float)(-r1L.Value), (float)(599 - r1L.Value), (float)(2 * r1L.Value), (float)(2 * r1L.Value), a2start, a1start);
				g.DrawArc(Pens.Black, (float)(-r2L.Value), (float)(599 - r2L.Value), (float)(2 * r2L.Value), (float)(2 * r2L.Value), a2sweep, a1sweep);
			}

			// lock 600x600 bitmap and get a 32-bit color table
			var tempData = temp.LockBits(new Rectangle(0, 0, 600, 600), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			try
			{
				// Indexing by Width * row is valid because a 32bpp row is exactly Width * 4 bytes.
				int* startAddress = (int*)tempData.Scan0.ToPointer();

				foreach (var series in _seriesList)	// for each series,
				{
					var c = series.Color.ToArgb();

					// We don't want a single point to be displayed as a single pixel, which is hard to see.
					// So, we display each point as a 3x3 block of pixels, to increase visibility. 

					foreach (var pt in series.Points)	// for each point in the series...
					{
						// Casting truncates toward zero. Each point becomes a 3x3 block, and cells
						// outside the bitmap are dropped one by one.
						var x = (int)(pt.x / xScaler);
						var y = (int)(pt.y / yScaler);

						// within the x and y ranges, invert y, to conform with the convention that origin is at bottom left
						y = temp.Height - 1 - y;

						// for each location in the 3x3 block around the point...
						for (var dy = -1; dy < 2; dy++)
						{
							var yy = y + dy;
							if (yy >= 0 && yy < temp.Height)	// but if we are outside the temp bitmap, skip the loop
							{
								for (var dx = -1; dx < 2; dx++)
								{
									var xx = x + dx;
									if (xx >= 0 && xx < temp.Width)	// also dismiss an iteration if it is outside of x length
									{
										startAddress[temp.Width * yy + xx] = c;
									}
								}
							}
						}
					}

					foreach (var pt in series.Points)	// for each point in the series...
					{
						var x = (int)(pt.x / xScaler);
						var y = (int)(pt.y / yScaler);

						// finally, draw the center pixel of each point.
						if (x >= 0 && y >= 0 && x < temp.Width && y < temp.Height)
						{
							y = (temp.Height - 1) - y;
							startAddress[(temp.Width * y) + x] = c;
						}
					}


				}
			}
			finally
			{
				// Unlocks even if a pixel write throws, so DrawImage never sees a locked bitmap.
				temp.UnlockBits(tempData);
			}

			// draw the result
			e.Graphics.DrawImage(temp, 0, 0);
			g.Dispose();
			temp.Dispose();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ScatterPlotControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ScatterPlotControl";
			this.Size = new System.Drawing.Size(600, 600);
			this.ResumeLayout(false);
		}
	}
}
