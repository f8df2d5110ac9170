// Stand-in for the open-source AGauge dial control: only the properties mileto's designer and
// code set. Draws the base arc, major/inter/minor scale lines, the numbers of the major lines
// and a needle at Value.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms
{
	/// <summary>
	/// Only the simple needle exists in this stub; the library's NeedleType also has an advanced,
	/// filled needle.
	/// </summary>
	public enum NeedleType { Simple }
	/// <summary>
	/// Only Gray is defined in this stub; the library's AGaugeNeedleColor also offers Red, Green,
	/// Blue, Yellow, Violet and Magenta.
	/// </summary>
	public enum AGaugeNeedleColor { Gray }

	public class AGauge : Control
	{
		float value;

		public AGauge()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		public float Value { get => value; set { this.value = Math.Max(MinValue, Math.Min(MaxValue, value)); Invalidate(); } }
		public float MinValue { get; set; }
		public float MaxValue { get; set; } = 100f;
		public Point Center { get; set; } = new Point(100, 100);
		public Color BaseArcColor { get; set; } = Color.Gray;
		public int BaseArcRadius { get; set; } = 80;
		public int BaseArcStart { get; set; } = 135;
		public int BaseArcSweep { get; set; } = 270;
		public int BaseArcWidth { get; set; } = 2;
		public AGaugeNeedleColor NeedleColor1 { get; set; }
		public Color NeedleColor2 { get; set; } = Color.DimGray;
		public int NeedleRadius { get; set; } = 80;
		public NeedleType NeedleType { get; set; }
		public int NeedleWidth { get; set; } = 2;
		public Color ScaleLinesInterColor { get; set; } = Color.Black;
		public int ScaleLinesInterInnerRadius { get; set; } = 73;
		public int ScaleLinesInterOuterRadius { get; set; } = 80;
		public int ScaleLinesInterWidth { get; set; } = 1;
		public Color ScaleLinesMajorColor { get; set; } = Color.Black;
		public int ScaleLinesMajorInnerRadius { get; set; } = 70;
		public int ScaleLinesMajorOuterRadius { get; set; } = 80;
		public float ScaleLinesMajorStepValue { get; set; } = 50f;
		public int ScaleLinesMajorWidth { get; set; } = 2;
		public Color ScaleLinesMinorColor { get; set; } = Color.Gray;
		public int ScaleLinesMinorInnerRadius { get; set; } = 75;
		public int ScaleLinesMinorOuterRadius { get; set; } = 80;
		public int ScaleLinesMinorTicks { get; set; } = 9;
		public int ScaleLinesMinorWidth { get; set; } = 1;
		public Color ScaleNumbersColor { get; set; } = Color.Black;
		public string ScaleNumbersFormat { get; set; }
		public int ScaleNumbersRadius { get; set; } = 95;
		/// <summary>
		/// This stub stores this value but never uses it when it draws the numbers; the library
		/// rotates the scale numbers by this angle.
		/// </summary>
		public int ScaleNumbersRotation { get; set; }
		public int ScaleNumbersStartScaleLine { get; set; }
		public int ScaleNumbersStepScaleLines { get; set; } = 1;

		// Angle in degrees (clockwise from 3 o'clock, as GDI+ arcs) of a scale value.
		float Angle(float v) => BaseArcStart + BaseArcSweep * (v - MinValue) / Math.Max(1e-6f, MaxValue - MinValue);

		PointF At(float angle, float radius)
		{
			double a = angle * Math.PI / 180;
			return new PointF(Center.X + (float)(radius * Math.Cos(a)), Center.Y + (float)(radius * Math.Sin(a)));
		}

		void Line(Graphics g, Color c, int width, float angle, int inner, int outer)
		{
			using (var p = new Pen(c, width)) g.DrawLine(p, At(angle, inner), At(angle, outer));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			var g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.Clear(BackColor);
			int r = BaseArcRadius;
			using (var p = new Pen(BaseArcColor, BaseArcWidth))
				g.DrawArc(p, Center.X - r, Center.Y - r, 2 * r, 2 * r, BaseArcStart, BaseArcSweep);

			// Major lines every ScaleLinesMajorStepValue, minor ticks between them, the middle one drawn as the inter line.
			float step = ScaleLinesMajorStepValue > 0 ? ScaleLinesMajorStepValue : MaxValue - MinValue;
			int ticks = Math.Max(0, ScaleLinesMinorTicks);
			int line = 0;
			using (var brush = new SolidBrush(ScaleNumbersColor))
			using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
			{
				for (float v = MinValue; v <= MaxValue + step / 1000; v += step, line++)
				{
					Line(g, ScaleLinesMajorColor, ScaleLinesMajorWidth, Angle(v), ScaleLinesMajorInnerRadius, ScaleLinesMajorOuterRadius);
					if (line >= ScaleNumbersStartScaleLine && (line - ScaleNumbersStartScaleLine) % Math.Max(1, ScaleNumbersStepScaleLines) == 0)
						g.DrawString(v.ToString(ScaleNumbersFormat), Font, brush, At(Angle(v), ScaleNumbersRadius), sf);
					for (int t = 1; t <= ticks && v + step <= MaxValue + step / 1000; t++)
					{
						float a = Angle(v + step * t / (ticks + 1));
						if (ticks % 2 == 1 && t == (ticks + 1) / 2)
							Line(g, ScaleLinesInterColor, ScaleLinesInterWidth, a, ScaleLinesInterInnerRadius, ScaleLinesInterOuterRadius);
						else
							Line(g, ScaleLinesMinorColor, ScaleLinesMinorWidth, a, ScaleLinesMinorInnerRadius, ScaleLinesMinorOuterRadius);
					}
				}
			}

			// Simple needle: a line from the centre to NeedleRadius, and a hub.
			using (var p = new Pen(NeedleColor2, NeedleWidth) { EndCap = LineCap.Round })
				g.DrawLine(p, Center, At(Angle(value), NeedleRadius));
			using (var b = new SolidBrush(Color.FromName(NeedleColor1.ToString())))
				g.FillEllipse(b, Center.X - 5, Center.Y - 5, 10, 10);
		}
	}
}
