/*
 * A WPF user control that shows an image, a header label and a description text, passing each
 * property straight to its named child element. `PanelTemplate` picks one of four header colors.
 * The header is recolored only when `PanelTemplate` is assigned, because that setter is the only
 * caller of `changeColor`.
 */
namespace com.privaro.ag.controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.ComponentModel;

    /// <summary>
    /// Logique d'interaction pour PRIVAROPanel.xaml
    /// </summary>
    public partial class PRIVAROPanel : UserControl
    {
        /// <summary>
        /// Starts as `DEFAULT` because it has no initializer.
        /// </summary>
        private PRIVAROPanelTemplates currentTemplate;

        //COLORS
        private string colorDefaultForeground = "#000000";
        private string colorGreenForeground = "#00A052";
        private string colorBlueForeground = "#1E90FF";
        private string colorRedForeground = "#DC143C";

        //TEMPLATES
        public PRIVAROPanel()
        {
            InitializeComponent();
        }

        private void changeColor()
        {
            string labelColor = null;
            // This `DEFAULT` check stands apart from the `if`/`else` chain below. `DEFAULT`
            // matches none of the later branches, so its black is kept.
            if (currentTemplate == PRIVAROPanelTemplates.DEFAULT)
            {
                labelColor = colorDefaultForeground;
            }

            if (currentTemplate == PRIVAROPanelTemplates.GREEN)
            {
                labelColor = colorGreenForeground;
            }
            else if (currentTemplate == PRIVAROPanelTemplates.BLUE)
            {
                labelColor = colorBlueForeground;
            }
            else if (currentTemplate == PRIVAROPanelTemplates.RED)
            {
                labelColor = colorRedForeground;
            }

            // Only the header's foreground changes; the description text is not recolored.
            labelHeader.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom(labelColor);
        }

        public enum PRIVAROPanelTemplates
        {
            DEFAULT, GREEN, BLUE, RED

        };

        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public PRIVAROPanelTemplates PanelTemplate
        {
            get
            {
                return this.currentTemplate;
            }
            set
            {
                this.currentTemplate = value;
                // Recolors immediately on every assignment, including one that repeats the current
                // value.
                changeColor();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public ImageSource Image
        {
            get
            {
                // Reads and writes the `imageBox` source directly. A Windows Forms bitmap can be
                // passed in after conversion with `PRIVAROUtils.ConvertBitmap`.
                return this.imageBox.Source;
            }
            set 
            {
                imageBox.Source = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public string Header
        {
            get
            {
                // The header is stored as given and is not upper-cased, unlike the button text.
                return (string)this.labelHeader.Content;
            }
            set
            {
                labelHeader.Content = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public string Text
        {
            get
            {
                // Passes through to the description element's `Text`.
                return this.labelDescription.Text;
            }
            set
            {
                labelDescription.Text = value;
            }
        }

    }
}
