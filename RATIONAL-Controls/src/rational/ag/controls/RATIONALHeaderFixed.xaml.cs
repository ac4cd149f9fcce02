using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using com.privaro.ag.controls;

namespace com.rational.ag.controls
{
    /// <summary>
    /// Interaction logic for RATIONALHeaderFixed.xaml
    /// </summary>
    public partial class RATIONALHeaderFixed : UserControl
    {
        /// <summary>
        /// Raised by a click on the close icon, so the host can close its window.
        /// </summary>
        public event EventHandler closeEvent;

        public RATIONALHeaderFixed()
        {
            InitializeComponent();

            this.headerBackground.Source = PRIVAROUtils.ConvertBitmap(Images.Images.header_background);
            this.headerCompanyIcon.Source = PRIVAROUtils.ConvertBitmap(Images.Images.icon_company_rational);
            this.headerCloseIcon.Source = PRIVAROUtils.ConvertBitmap(Images.Images.icon_navbar_close);
        }

        /// <summary>
        /// Hover swaps in the active close image. MouseLeave must restore the same image the
        /// constructor sets, or the icon stays changed.
        /// </summary>
        private void headerCloseIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            this.headerCloseIcon.Source = PRIVAROUtils.ConvertBitmap(Images.Images.icon_navbar_close_active);
        }

        private void headerCloseIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            this.headerCloseIcon.Source = PRIVAROUtils.ConvertBitmap(Images.Images.icon_navbar_close);
        }

        private void headerCloseIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // With no subscriber the click does nothing, and the window stays open.
            if (this.closeEvent != null) this.closeEvent(this, e);
        }
    }
}
