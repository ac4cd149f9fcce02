using System.Windows.Input;
using com.rational.ag.loader.settings;

namespace com.rational.ag.loader.controls
{
    /// <summary>
    /// Interaktionslogik für SettingsGeneral.xaml
    /// </summary>
    public partial class SettingsGeneral : System.Windows.Controls.UserControl
    {
        public SettingsGeneral()
        {
            InitializeComponent();
            // Shows the stored value, which is null when the key or the file is missing.
            this.valueLanguage.Text = SettingsContext.get("clientLanguage");
        }

        /// <summary>
        /// Stores clientLanguage in configuration.ini.
        /// </summary>
        private void contentButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Saved as typed, with no check. The value is only read where the language is next
            // looked up.
            SettingsContext.set("clientLanguage", this.valueLanguage.Text);
        }
    }
}
