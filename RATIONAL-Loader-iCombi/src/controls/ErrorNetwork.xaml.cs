/*
 * Network error panel offering two actions. The retry button raises restartUpdate and the other
 * button raises showSettings, leaving it to subscribers to restart the update or open the
 * settings. Each event fires only if something has subscribed to it.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Forms;

namespace com.rational.ag.loader.controls
{
    /// <summary>
    /// Interaktionslogik für ErrorNetwork.xaml
    /// </summary>
    public partial class ErrorNetwork : System.Windows.Controls.UserControl
    {
        public event System.EventHandler restartUpdate;
        public event System.EventHandler showSettings;

        public ErrorNetwork()
        {
			InitializeComponent();
		}

        public void showError()
        {
            this.Visibility = Visibility.Visible;
        }

        private void contentButtonRetry_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (restartUpdate != null) restartUpdate(this, e);
        }

        private void contentButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (showSettings != null) showSettings(this, e);
        }
    }
}
