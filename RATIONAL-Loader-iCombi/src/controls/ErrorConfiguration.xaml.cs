/*
 * Error panel for a configuration problem that lets the user pick a replacement .ini file. Once
 * the file is loaded into the settings context, the panel raises restartUpdate so a subscriber can
 * run the update process again.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Forms;


namespace com.rational.ag.loader.controls
{
    /// <summary>
    /// Interaktionslogik für ErrorConfiguration.xaml
    /// </summary>
    public partial class ErrorConfiguration : System.Windows.Controls.UserControl
    {
        public event System.EventHandler restartUpdate;

        public ErrorConfiguration()
        {
			InitializeComponent();
		}

        public void showError()
        {
            this.Visibility = Visibility.Visible;
        }

        private void contentButton_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // The Windows Forms dialog is used here, so its result is compared with
            // DialogResult.OK. Cancelling loads nothing and raises no event.
            OpenFileDialog fileSelect = new OpenFileDialog();

            fileSelect.DefaultExt = ".ini";
            fileSelect.Filter = "Configuration file (.ini)|*.ini";

            if (fileSelect.ShowDialog() == DialogResult.OK)
            {
                // load configuration
                com.rational.ag.loader.settings.SettingsContext.loadConfigurationFile(fileSelect.FileName);

                // invoke restart
                if (restartUpdate != null) restartUpdate(this, e);
            }
        }
    }
}
