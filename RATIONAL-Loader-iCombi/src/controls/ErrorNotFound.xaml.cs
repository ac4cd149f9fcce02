/*
 * Error panel whose only behaviour is showError, which makes it visible; it raises no events, so
 * it offers no action from code.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace com.rational.ag.loader.controls
{
    /// <summary>
    /// Interaktionslogik für ErrorNotFound.xaml
    /// </summary>
    public partial class ErrorNotFound : System.Windows.Controls.UserControl
    {
        public ErrorNotFound()
        {
			InitializeComponent();
		}

        public void showError()
        {
            this.Visibility = Visibility.Visible;
        }
    }
}
