using System.Windows.Input;
using com.rational.ag.loader.settings;

namespace com.rational.ag.loader.controls
{
    /// <summary>
    /// Interaktionslogik für SettingsNetwork.xaml
    /// </summary>
    public partial class SettingsNetwork : System.Windows.Controls.UserControl
    {
        public SettingsNetwork()
        {
            InitializeComponent();
            // Null when nothing is configured yet.
            this.valueServerAddress.Text = SettingsContext.get("serverAddress");
        }

        /// <summary>
        /// Stores serverAddress in configuration.ini.
        /// </summary>
        private void contentButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Saved unchecked. An empty value makes the next update run stop on the configuration
            // error screen.
            SettingsContext.set("serverAddress", this.valueServerAddress.Text);
        }
    }
}
