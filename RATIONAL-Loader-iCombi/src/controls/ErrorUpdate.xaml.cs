/*
 * Update error panel that becomes visible through showError. Releasing the left mouse button on
 * its content button raises restartUpdate, with the panel as sender, so a subscriber can start the
 * update again.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace com.rational.ag.loader.controls
{
    /// <summary>
    /// Interaktionslogik für ErrorUpdate.xaml
    /// </summary>
    public partial class ErrorUpdate : System.Windows.Controls.UserControl
    {
        public event System.EventHandler restartUpdate;

        public ErrorUpdate()
        {
			InitializeComponent();
		}

        public void showError()
        {
            this.Visibility = Visibility.Visible;
        }

        private void contentButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (restartUpdate != null) restartUpdate(this, e);
        }
    }
}
