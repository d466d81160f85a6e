/*
 * Draws a satellite sky plot: a polar chart centred on the control with north up, the horizon on a
 * fixed ring of radius 135 pixels and the zenith at the centre. On each paint it draws the grid
 * rings, the cross lines and the angle labels. It then places every satellite in
 * Mouse.SatellitList with getSinusPolarPoint and draws it through DrawSatellitTrigonal as a
 * signal-bar bitmap chosen by SNR, with the PRN on top. The four bitmaps are read once in the
 * constructor and reused by every paint. Ring size does not scale with the control, so the control
 * needs at least 270 by 270 pixels to show the whole horizon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WAW.Properties;

namespace WAW.GPS
{
    public partial class SatellitView : UserControl
    {
        private Bitmap Satellit_3_Balken;
        private Bitmap Satellit_2_Balken;
        private Bitmap Satellit_1_Balken;
        private Bitmap Satellit_0_Balken;
        public SatellitView()
        {
            InitializeComponent();
            // Double buffering, with all painting done in WM_PAINT, keeps the full redraw in Paint
            // from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Satellit_3_Balken = Resources.Satellit_3_Balken;
            Satellit_2_Balken = Resources.Satellit_2_Balken;
            Satellit_1_Balken = Resources.Satellit_1_Balken;
            Satellit_0_Balken = Resources.Satellit_0_Balken;
        }

        private void SatellitView_Paint(object sender, PaintEventArgs e)
        {
            Graphics pe = e.Graphics;
            using (Pen pen = new Pen(Color.RoyalBlue))
            {
                // At the designer size of 330 the centre is (165, 165), and every position drawn
                // below is an offset from it.
                Point middlePoint = new Point(this.Size.Width / 2, this.Size.Height / 2);
                Size spielraum = new Size(270, 270);
                pe.DrawEllipse(pen, new Rectangle(new Point(middlePoint.X - spielraum.Width / 2, middlePoint.Y - spielraum.Height / 2), spielraum));
                // The inner rings scale the 270 px diameter by sin 60° (about 233.8 px) and then
                // by sin 30° (135 px).
                double value = Math.Sin(Math.PI / 3);
                pe.DrawEllipse(pen, new Rectangle(new Point((int)(middlePoint.X - spielraum.Width * value / 2), (int)(middlePoint.Y - spielraum.Height * value / 2)), new Size((int)(spielraum.Width * value), (int)(spielraum.Height * value))));
                value = Math.Sin(Math.PI / 6);
                pe.DrawEllipse(pen, new Rectangle(new Point((int)(middlePoint.X - spielraum.Width * value / 2), (int)(middlePoint.Y - spielraum.Height * value / 2)), new Size((int)(spielraum.Width * value), (int)(spielraum.Height * value))));
                pe.DrawLine(pen, new Point(this.Size.Width / 2, 0), new Point(this.Size.Width / 2, this.Size.Height));
                pe.DrawLine(pen, new Point(0, this.Size.Height / 2), new Point(this.Size.Width, this.Size.Height / 2));
            }
            using (Font schrift = new Font(new FontFamily("Microsoft Sans Serif"), 10))
            {
                using (SolidBrush brush = new SolidBrush(Color.Black))
                {
                    pe.DrawString("0° Azimut", schrift, brush, this.Size.Width / 2 + 3, 3);
                    pe.DrawString("90°", schrift, brush, this.Size.Width - 26, this.Size.Height / 2);
                    pe.DrawString("180°", schrift, brush, this.Size.Width / 2 + 3, this.Size.Height - 20);
                    pe.DrawString("270°", schrift, brush, 0, this.Size.Height / 2);
                    // Each label sits on the 45° bearing, 15 px above its ring. For the 30° ring,
                    // sin 45° * 67.5 ≈ 47.7, which gives (212.7, 102.3) at size 330.
                    double value = Math.PI / 4.0;
                    // The labels give the zenith angle of the rings: radius 135 * sin(zenith), the
                    // scale of getSinusPolarPoint.
                    float x = (float)(this.Size.Width / 2 + Math.Sin(value) * 135 * Math.Sin(Math.PI / 6));
                    float y = (float)(this.Size.Height / 2 - Math.Cos(value) * 135 * Math.Sin(Math.PI / 6) - 15);
                    pe.DrawString("30°", schrift, brush, x, y);
                    x = (float)(this.Size.Width / 2 + Math.Sin(value) * 135 * Math.Sin(Math.PI / 3));
                    y = (float)(this.Size.Height / 2 - Math.Cos(value) * 135 * Math.Sin(Math.PI / 3) - 15);
                    pe.DrawString("60°", schrift, brush, x, y);
                    x = (float)(this.Size.Width / 2 + Math.Sin(value) * 135);
                    y = (float)(this.Size.Height / 2 - Math.Cos(value) * 135 - 15);
                    pe.DrawString("90° Zenith", schrift, brush, x, y);
                    Size imageSize = new Size(70, 20);
                    foreach (Satellit satellit in Mouse.SatellitList)
                    {
                        DrawSatellitTrigonal(satellit, imageSize, pe, schrift, brush);

                    }

                }
            }

        }

        /// <summary>
        /// Uses a radius linear in Zenith at 1.5 px per degree, so a zenith of 90 lands on the 135
        /// px horizon ring. x uses sin and y uses minus cos of the azimuth, so 0° points up and
        /// angles run clockwise.
        /// </summary>
        private void DrawSatellit(Satellit satellit,Size size, Graphics graphics,Font font,SolidBrush brush)
        {
            Point position = new Point((int)(this.Size.Width / 2 + Math.Sin(2*Math.PI * satellit.Azimuth / 360) * satellit.Zenith*1.5), (int)(this.Size.Height / 2 - Math.Cos(2*Math.PI * satellit.Azimuth / 360) * satellit.Zenith*1.5));
            Rectangle rectangle = new Rectangle(new Point(position.X - size.Width / 2, position.Y - size.Height / 2), size);
            if (satellit.SNR < 9)
            {
                graphics.DrawImage(Satellit_0_Balken, rectangle);
            }
            else if (satellit.SNR < 18)
            {
                graphics.DrawImage(Satellit_1_Balken, rectangle);
            }
            else if (satellit.SNR < 27)
            {
                graphics.DrawImage(Satellit_2_Balken, rectangle);
            }
            else
            {
                graphics.DrawImage(Satellit_3_Balken, rectangle);
            }
            if (satellit.PRN >= 10)
            {
                graphics.DrawString(satellit.PRN + "", font, brush, new Rectangle(new Point(position.X - size.Width / 7, (int)(position.Y - size.Height / 2.25)), size));
            }
            if (satellit.PRN < 10)
            {
                graphics.DrawString(satellit.PRN + "", font, brush, new Rectangle(new Point(position.X - size.Width / 14, (int)(position.Y - size.Height / 2.25)), size));
            }

        }
        private void DrawSatellitTrigonal(Satellit satellit, Size size, Graphics graphics, Font font, SolidBrush brush)
        {
            Point position = getSinusPolarPoint(satellit);
            // The 70 by 20 image is centred on the computed point.
            Rectangle rectangle = new Rectangle(new Point(position.X - size.Width / 2, position.Y - size.Height / 2), size);
            // SNR below 9 gives the no-bar image, 9 up to 18 gives one bar, 18 up to 27 gives two
            // bars, and 27 or more gives three bars.
            if (satellit.SNR < 9)
            {
                graphics.DrawImage(Satellit_0_Balken, rectangle);
            }
            else if (satellit.SNR < 18)
            {
                graphics.DrawImage(Satellit_1_Balken, rectangle);
            }
            else if (satellit.SNR < 27)
            {
                graphics.DrawImage(Satellit_2_Balken, rectangle);
            }
            else
            {
                graphics.DrawImage(Satellit_3_Balken, rectangle);
            }
            // The text box starts left of centre by 70 / 7 = 10 px for two-digit PRNs and by 70 /
            // 14 = 5 px for one digit. It starts 20 / 2.25 ≈ 8.9 px above centre, so the number
            // sits roughly on the image.
            if (satellit.PRN >= 10)
            {
                graphics.DrawString(satellit.PRN + "", font, brush, new Rectangle(new Point(position.X - size.Width / 7, (int)(position.Y - size.Height / 2.25)), size));
            }
            if (satellit.PRN < 10)
            {
                graphics.DrawString(satellit.PRN + "", font, brush, new Rectangle(new Point(position.X - size.Width / 14, (int)(position.Y - size.Height / 2.25)), size));
            }

        }

        /// <summary>
        /// The radius is 135 * cos(elevation), so elevation 0 lies on the horizon ring and
        /// elevation 90 at the centre. (450 - Azimuth) % 360 turns a compass bearing, clockwise
        /// from north, into an angle counterclockwise from east, and y is subtracted because screen
        /// y grows downward. At size 330, azimuth 0 gives (165, 30) and azimuth 90 gives (300,
        /// 165).
        /// </summary>
        private Point getSinusPolarPoint(Satellit satellit)
        {
            return new Point((int)(this.Size.Width / 2 + Math.Cos(2 * Math.PI * satellit.Elevation / 360) * 135 * Math.Cos(((450 - satellit.Azimuth) % 360 * 2 * Math.PI) / 360)), (int)(this.Size.Height / 2 - Math.Cos((2 * Math.PI * satellit.Elevation) / 360) * 135 * Math.Sin(((450 - satellit.Azimuth) % 360 * 2 * Math.PI) / 360)));
        }

        private void SatellitView_Load(object sender, EventArgs e)
        {

        }
    }
}
