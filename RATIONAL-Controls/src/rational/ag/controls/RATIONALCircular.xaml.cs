using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;

namespace com.rational.ag.controls
{
    /// <summary>
    /// Interaction logic for RATIONALCircular.xaml
    /// </summary>
    public partial class RATIONALCircular : UserControl
    {
        private int radiusValue = 0;
        private double percentageValue = 0.0;

        public RATIONALCircular()
        {
            InitializeComponent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public int Radius
        {
            get { return this.radiusValue; }
            set
            {
                this.radiusValue = value;
                this.show();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public double Percentage
        {
            get { return this.percentageValue; }
            set
            {
                this.percentageValue = value;
                this.show();
            }
        }

        /// <summary>
        /// Draws the ring clockwise from the top, over Percentage/100 of the circle.
        /// </summary>
        private void show()
        {
            this.contentCanvas.Width = 2 * this.Radius;
            this.contentCanvas.Height = 2 * this.Radius;

            // Zero or negative clears the ring entirely.
            if (this.Percentage <= 0)
            {
                this.circlePath.Data = null;
            }
            else if (this.Percentage >= 100)
            {
                this.circlePath.Data = new EllipseGeometry(new Point(this.Radius, this.Radius), this.Radius, this.Radius);
            }
            else
            {
                // The share of a full turn in radians: 25 gives π/2, 50 gives π.
                double angle = 2 * Math.PI * this.Percentage / 100;
                Point start = new Point(this.Radius, 0);
                // Measured clockwise from the top with y pointing down. At 25 with Radius 40 the
                // end is (80, 40), the right edge, and at 50 it is (40, 80), the bottom.
                Point end = new Point(this.Radius + this.Radius * Math.Sin(angle), this.Radius - this.Radius * Math.Cos(angle));

                PathFigure figure = new PathFigure();
                figure.StartPoint = start;
                // Above 50 the arc must take the long way round. At exactly 50 both arcs are half
                // circles, so the flag makes no difference.
                figure.Segments.Add(new ArcSegment(end, new Size(this.Radius, this.Radius), 0, this.Percentage > 50, SweepDirection.Clockwise, true));

                PathGeometry geometry = new PathGeometry();
                geometry.Figures.Add(figure);
                this.circlePath.Data = geometry;
            }
        }
    }
}
