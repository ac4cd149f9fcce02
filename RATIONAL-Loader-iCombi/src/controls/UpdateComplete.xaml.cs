/*
 * Panel shown when an update has finished. It displays the update number and, when the update has
 * one, its description image. Its button raises showSettings for a subscriber to handle, and a
 * hyperlink opens a fixed web address with the system's default handler.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using com.rational.ag.loader.entities;
using com.rational.ag.loader.io;
using com.rational.ag.controls;
using com.rational.ag.loader.language;
using System.Diagnostics;
using com.rational.ag.loader.managers;

namespace com.rational.ag.loader.controls
{
    /// <summary>
    /// Interaktionslogik für UpdateComplete.xaml
    /// </summary>
    public partial class UpdateComplete : System.Windows.Controls.UserControl
    {
        public event System.EventHandler showSettings;

        private SoftwareUpdate update;

        public UpdateComplete()
        {
			InitializeComponent();
		}

        public void show(SoftwareUpdate update)
        {
            contentPanel.Text = update.number;
            
            try
            {
                // Any exception from assigning the image is ignored, so the panel still appears
                // with just the text.
                if(update.descriptionImage != null) contentPanel.Image = update.descriptionImage;
            }
            catch (Exception) { }
            
            this.update = update;
            this.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// This fires on mouse-button down, whereas the other panels react to button up.
        /// </summary>
        private void contentButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (showSettings != null) showSettings(this, e);
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Process.Start hands the address to the shell. If that fails, the message is only
                // written to the console and the user sees nothing.
                Process.Start("http://www.vendor-online.example");
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
            }
        }
    }
}
