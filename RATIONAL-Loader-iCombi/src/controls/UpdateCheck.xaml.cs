/*
 * Panel shown while checking for updates. show only switches it to visible and it holds no state,
 * so hiding it is left to the caller.
 */
using System.Windows;
using System.Windows.Controls;
using com.rational.ag.loader.managers;

namespace com.rational.ag.loader.controls
{
    /// <summary>
    /// Interaktionslogik für UpdateCheck.xaml
    /// </summary>
    public partial class UpdateCheck : System.Windows.Controls.UserControl
    {
        public UpdateCheck()
        {
			InitializeComponent();
		}

        public void show()
        {
            this.Visibility = Visibility.Visible;
        }
    }
}
