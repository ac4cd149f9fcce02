/*
 * Panel that displays an available update's version, creation date and formatted size, then makes
 * itself visible.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using com.rational.ag.loader.entities;
using com.rational.ag.loader.io;

namespace com.rational.ag.loader.controls
{
    /// <summary>
    /// Interaktionslogik für UpdateClient.xaml
    /// </summary>
    public partial class UpdateClient : System.Windows.Controls.UserControl
    {
        private SoftwareUpdate update;
        
        public UpdateClient()
        {
			InitializeComponent();
		}

        public void show(SoftwareUpdate update)
        {
            this.valueUpdateVersion.Content = update.number;
            this.valueUpdateCreated.Content = update.created;
            this.valueUpdateSize.Content = FileSystem.createFormattedByteString(update.size);

            try
            {
                // When created parses as a date, it is shown as day.month.year. Otherwise the
                // exception is ignored and the raw text assigned above stays on screen.
                this.valueUpdateCreated.Content = DateTime.Parse(update.created).ToString("dd.MM.yyy");
            }
            catch (Exception) {}

            this.update = update;
            this.Visibility = Visibility.Visible;
        }
    }
}
