/*
 * Sizes a circular progress display from Size and shows Percentage both as label text and on the
 * foreground circle. Setting Size calls show, which gives both circles a radius of half the size
 * minus 20 and makes the control square. Setting Percentage updates only the label and the
 * foreground circle, with no relayout.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace com.rational.ag.controls
{
    /// <summary>
    /// Interaction logic for RATIONALDonut.xaml
    /// </summary>
    public partial class RATIONALDonut : UserControl
    {
        private int sizeValue = 200;
        private double percentageValue = 0.0;

        public RATIONALDonut()
        {
            InitializeComponent();
            // show uses the named circle elements, so it must run after InitializeComponent has
            // created them.
            show();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public int Size
        {
            get { return this.sizeValue; }
            set
            {
                this.sizeValue = value;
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
                // The value is not clamped or rounded: 42.5 shows as "42.5%".
                this.lablePercentage.Content = value + "%";
                this.circleForeground.Percentage = value;
            }
        }

        /// <summary>
        /// Adjust layout according to size.
        /// </summary>
        private void show()
        {
            // Size / 2 is integer division, so Size 200 and Size 201 both give a radius of 100 -
            // 20 = 80.
            this.circleBackground.Radius = this.Size / 2 - 20;
            this.circleForeground.Radius = this.Size / 2 - 20;

            this.Width = this.Size;
            this.Height = this.Size;
        }

    }
}
