using System.Reflection;
using com.rational.ag.loader.io;

namespace com.rational.ag.loader.controls
{
    /// <summary>
    /// Interaktionslogik für SettingsService.xaml
    /// </summary>
    public partial class SettingsService : System.Windows.Controls.UserControl
    {
        public SettingsService()
        {
            InitializeComponent();
            // This is the same version string the update number is compared with to decide whether
            // the loader is up to date.
            this.valueVersion.Text = Assembly.GetEntryAssembly().GetName().Version.ToString();
            this.valueLogFile.Text = Logging.getLogFile();
        }
    }
}
