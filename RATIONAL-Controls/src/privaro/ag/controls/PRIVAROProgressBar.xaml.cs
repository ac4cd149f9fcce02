/*
 * A WPF user control that draws progress as a filled element, `valueProgressBar`. Its width is
 * `Value` percent of the control's own `Width`, and its fill color is one of four, chosen by
 * `ProgressBarTemplate`. The fill color is applied only when `ProgressBarTemplate` is set.
 */
namespace com.privaro.ag.controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.ComponentModel;

    /// <summary>
    /// Logique d'interaction pour PRIVAROProgressBar.xaml
    /// </summary>
    public partial class PRIVAROProgressBar : UserControl
    {
        /// <summary>
        /// Percentage shown by the bar. It is not clamped, so values outside 0–100 pass straight
        /// into the width calculation.
        /// </summary>
        private double value;
        /// <summary>
        /// Starts as `BLUE`, unlike the panel and button, which start at `DEFAULT`. The field alone
        /// does not paint anything until the property is assigned.
        /// </summary>
        private PRIVAROProgressBarTemplates currentTemplate = PRIVAROProgressBarTemplates.BLUE;

        //COLORS
        private string colorDefaultForeground = "#000000";
        private string colorGreenForeground = "#00A052";
        private string colorBlueForeground = "#1E90FF";
        private string colorRedForeground = "#DC143C";

        //TEMPLATES
        public PRIVAROProgressBar()
        {
            InitializeComponent();
        }

        private void changeColor()
        {
            string progressBarColor = null;
            if (currentTemplate == PRIVAROProgressBarTemplates.DEFAULT)
            {
                progressBarColor = colorDefaultForeground;
            }
            else if (currentTemplate == PRIVAROProgressBarTemplates.GREEN)
            {
                progressBarColor = colorGreenForeground;
            }
            else if (currentTemplate == PRIVAROProgressBarTemplates.BLUE)
            {
                progressBarColor = colorBlueForeground;
            }
            else if (currentTemplate == PRIVAROProgressBarTemplates.RED)
            {
                progressBarColor = colorRedForeground;
            }

            // The fill color is chosen from the template alone; the value does not affect it.
            valueProgressBar.Fill = (SolidColorBrush)new BrushConverter().ConvertFrom(progressBarColor);
        }

        public enum PRIVAROProgressBarTemplates
        {
            DEFAULT, GREEN, BLUE, RED

        };

        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public PRIVAROProgressBarTemplates ProgressBarTemplate
        {
            get
            {
                return this.currentTemplate;
            }
            set
            {
                this.currentTemplate = value;
                // Repaints immediately on every assignment.
                changeColor();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public double Value
        {
            get
            {
                return this.value;
            }
            set 
            {
                this.value = value;
                // The width is computed once, when the value is set. For example, `Width` 200 and
                // `Value` 40 give 2 × 40 = 80. Resizing the control later does not recompute it,
                // and an unset `Width` is NaN, which makes the result NaN.
                valueProgressBar.Width = (this.Width / 100) * this.value;
                
            }
        }
    }
}
