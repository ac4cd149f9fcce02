/*
 * Error panel with no behaviour of its own except showError, which makes it visible; it raises no
 * events.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace com.rational.ag.loader.controls
{
    /// <summary>
    /// Interaktionslogik für ErrorMaintenance.xaml
    /// </summary>
    public partial class ErrorMaintenance : System.Windows.Controls.UserControl
    {
        public ErrorMaintenance()
        {
			InitializeComponent();
		}

        public void showError()
        {
            this.Visibility = Visibility.Visible;
        }
    }
}
