/*
 * Error panel whose only behaviour is showError, which makes it visible; it raises no events and
 * holds no state.
 */
using System.Windows;
using System.Windows.Controls;

namespace com.rational.ag.loader.controls
{
    /// <summary>
    /// Interaktionslogik für ErrorPermissions.xaml
    /// </summary>
    public partial class ErrorPermissions : System.Windows.Controls.UserControl
    {
        public ErrorPermissions()
        {
			InitializeComponent();
		}

        public void showError()
        {
            this.Visibility = Visibility.Visible;
        }
    }
}
