/*
 * A navigation entry control showing an icon and a title that switches between a normal and a
 * highlighted look. The Active setter and UserControl_Loaded both call display, which picks the
 * background, title colour and icon from the active flag. The Image setter paints the normal icon
 * at once whatever the flag is, while ImageActive only stores its image, which shows at the next
 * display call.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;

namespace com.rational.ag.controls
{
    /// <summary>
    /// Interaction logic for RATIONALNavigationItem.xaml
    /// </summary>
    public partial class RATIONALNavigationItem : UserControl
    {
        /*
         * Variables
         */
        private ImageSource image;
        private ImageSource imageActive;
        private Boolean active;

        public RATIONALNavigationItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a new ImageBrush on each call and replaces contentImage's fill with it, so
        /// nothing from the previous look is kept.
        /// </summary>
        private void display()
        {
            ImageBrush icon = new ImageBrush();
            // When true, the item gets a DodgerBlue background, a white title and imageActive;
            // when false, a transparent background, a black title and image.
            if (active)
            {
                contentContainer.Background = Brushes.DodgerBlue;
                contentTitle.Foreground = Brushes.White;
                icon.ImageSource = imageActive;
            }
            else
            {
                contentContainer.Background = Brushes.Transparent;
                contentTitle.Foreground = Brushes.Black;
                icon.ImageSource = image;
            }
            icon.TileMode = TileMode.Tile;
            icon.Stretch = Stretch.Fill;
            contentImage.Fill = icon;
        }

        /*
         * Event Handlers
         */
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Redraws once the control has loaded, so an ImageActive set after Active was already
            // true is picked up here.
            display();
        }

        /*
         * Properties
         */

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Boolean Active
        {
            get { return active; }
            set
            {
                active = value;
                display();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public String Text
        {
            // The title text is kept only in the label's Content; no field holds it.
            get { return (String)contentTitle.Content; }
            set { contentTitle.Content = value; }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public ImageSource Image
        {
            get { return image; }
            set
            {
                // Paints the normal icon even while the item is active, until display runs again.
                image = value;
                ImageBrush icon = new ImageBrush();
                icon.ImageSource = value;
                icon.TileMode = TileMode.Tile;
                icon.Stretch = Stretch.Fill;
                contentImage.Fill = icon;
            }
        }


        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public ImageSource ImageActive
        {
            get { return imageActive; }
            // Only stores the image, so set it before Active or before loading for it to appear.
            set { imageActive = value; }
        }

    }
}
