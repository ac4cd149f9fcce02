/*
 * A WPF user control that styles its inner content element, `buttonText`, with one of four color
 * sets chosen by `ButtonTemplate`. It switches between a resting and an "active" background as the
 * mouse enters and leaves. Each set is held as hex strings. `changeColor` picks the background,
 * foreground and border strings for the current template and state, then turns each into a brush.
 * The `Loaded`, `MouseEnter` and `MouseLeave` handlers and the `ButtonTemplate` setter all repaint
 * through `changeColor`. Text assigned to the button is shown in upper case.
 */
namespace com.privaro.ag.controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Drawing.Imaging;
    using System.ComponentModel;

    /// <summary>
    /// Logique d'interaction pour PRIVAROButton.xaml
    /// </summary>
    public partial class PRIVAROButton : UserControl
    {

        /// <summary>
        /// Has no initializer, so it starts as `DEFAULT`, the first enum member.
        /// </summary>
        private PRIVAROButtonTemplates currentTemplate; 
 
        //COLORS
        private string colorDefaultBackground = "#FFF0F0F0";
        /// <summary>
        /// In every set only the background has an active variant; the foreground and border are
        /// the same in both states.
        /// </summary>
        private string colorDefaultBackgroundActive = "#FFFFFF";
        private string colorDefaultForeground = "#000000";
        private string colorDefaultBorder = "#E6E6E6";
        
        private string colorGreenBackground = "#00A052";
        private string colorGreenBackgroundActive = "#337F5B";
        private string colorGreenForeground = "#FFFFFF";
        private string colorGreenBorder = "#2B865B";
        
        private string colorBlueBackground = "#00ACF8";
        private string colorBlueBackgroundActive = "#0086F7";
        private string colorBlueForeground = "#FFFFFF";
        private string colorBlueBorder = "#339BC2";
        
        private string colorRedBackground = "#FF4133";
        private string colorRedBackgroundActive = "#D01B0D";
        private string colorRedForeground = "#FFFFFF";
        private string colorRedBorder = "#C65A4E";

        //TEMPLATES
        public PRIVAROButton()
        {
            InitializeComponent();
        }

        private void PRIVAROButton_Loaded(object sender, RoutedEventArgs e)
        {
            // Paints the resting colors once loaded, so the button is styled even if
            // `ButtonTemplate` was never assigned.
            changeColor(false);
        }

        private void PRIVAROButton_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hover state; only the background changes.
            changeColor(true);
        }

        private void PRIVAROButton_MouseLeave(object sender, MouseEventArgs e)
        {
            // Back to the resting background.
            changeColor(false);
        }

        /// <summary>
        /// Picks the three colors from the template and the `active` flag. For example, `GREEN`
        /// with `active` true gives background #337F5B, text #FFFFFF and border #2B865B.
        /// </summary>
        private void changeColor(Boolean active)
        {
            string buttonColor = null;
            string buttonText = null;
            string buttonBorder = null;
 
            if (currentTemplate == PRIVAROButtonTemplates.DEFAULT)
            {
                if (active)
                {
                    buttonColor = colorDefaultBackgroundActive;
                    buttonText = colorDefaultForeground;
                    buttonBorder = colorDefaultBorder;
                }
                else
                {
                    buttonColor = colorDefaultBackground;
                    buttonText = colorDefaultForeground;
                    buttonBorder = colorDefaultBorder;
                }
            }
            else if (currentTemplate == PRIVAROButtonTemplates.GREEN)
            {
                if (active)
                {
                    buttonColor = colorGreenBackgroundActive;
                    buttonText = colorGreenForeground;
                    buttonBorder = colorGreenBorder;
                }
                else
                {
                    buttonColor = colorGreenBackground;
                    buttonText = colorGreenForeground;
                    buttonBorder = colorGreenBorder;
                }
            }
            else if (currentTemplate == PRIVAROButtonTemplates.BLUE)
            {
                if (active)
                {
                    buttonColor = colorBlueBackgroundActive;
                    buttonText = colorBlueForeground;
                    buttonBorder = colorBlueBorder;
                }
                else
                {
                    buttonColor = colorBlueBackground;
                    buttonText = colorBlueForeground;
                    buttonBorder = colorBlueBorder;
                }
            }
            else if (currentTemplate == PRIVAROButtonTemplates.RED)
            {
                if (active)
                {
                    buttonColor = colorRedBackgroundActive;
                    buttonText = colorRedForeground;
                    buttonBorder = colorRedBorder;
                }
                else
                {
                    buttonColor = colorRedBackground;
                    buttonText = colorRedForeground;
                    buttonBorder = colorRedBorder;
                }
            }

            // `this.` is required here because the local string `buttonText` hides the control
            // field of the same name. The third line below uses the local string as the foreground
            // color.
            this.buttonText.Background = (SolidColorBrush)new BrushConverter().ConvertFrom(buttonColor);
            this.buttonText.BorderBrush = (SolidColorBrush)new BrushConverter().ConvertFrom(buttonBorder);
            this.buttonText.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom(buttonText);
        }

        /// <summary>
        /// Nested in the class, so outside code refers to it as
        /// `PRIVAROButton.PRIVAROButtonTemplates`.
        /// </summary>
        public enum PRIVAROButtonTemplates
        {
            DEFAULT, GREEN, BLUE, RED

        };

        /// <summary>
        /// These attributes keep the property listed and serialized in designers and property
        /// grids.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public PRIVAROButtonTemplates ButtonTemplate
        {
            get
            {
                return this.currentTemplate;
            }
            set
            {
                this.currentTemplate = value;
                // Repaints in the resting state right away, even if the pointer is over the button
                // at that moment.
                changeColor(false);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public string Text
        {
            get 
            {
                // Returns the stored upper-case form, so setting "ok" reads back "OK".
                return (string)this.buttonText.Content;
            }
            set
            {
                // `value` must not be null, since `ToUpper` is called on it directly.
                this.buttonText.Content = value.ToUpper();
            }
        }

    }

}
