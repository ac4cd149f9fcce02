/*
 * Settings window that shows one settings page at a time inside contentGrid. On load it shows the
 * general page. Selecting a navigation item clears the grid and adds a newly created page chosen
 * by the item's Uid, and the header's close event closes the window. A new page object is built on
 * every selection, and the window keeps no reference to pages it has removed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using com.rational.ag.loader.io;
using com.rational.ag.loader.external.rest;
using com.rational.ag.loader.settings;
using com.rational.ag.controls;
using com.rational.ag.loader.language;
using com.rational.ag.loader.managers;
using com.rational.ag.loader.controls;

namespace com.rational.ag.loader
{
    /// <summary>
    /// Interaktionslogik für MainSettings.xaml
    /// </summary>
    public partial class MainSettings : Window
    {
        public MainSettings()
        {
			InitializeComponent();
		}

        private void MainSettings_Loaded(Object sender, RoutedEventArgs e)
        {
            // Clearing first keeps exactly one page in the grid, even if Loaded fires more than
            // once.
            clearControls();

            SettingsGeneral generalComponent = new SettingsGeneral();
            // Stretch lets the page fill the whole grid cell.
            generalComponent.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            generalComponent.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;

            this.contentGrid.Children.Add(generalComponent);
        }

        private void clearControls()
        {
            this.contentGrid.Children.Clear();
        }

        /// <summary>
        /// Uid "1" selects the general page, "2" the network page and "3" the service page; any
        /// other Uid leaves the current page in place. The sender must be a RATIONALNavigationItem,
        /// or the cast throws.
        /// </summary>
        private void navigationSelected(object sender, EventArgs e)
        {
            RATIONALNavigationItem selectedItem = (RATIONALNavigationItem)sender;

            if (selectedItem.Uid.Equals("1"))
            {
                clearControls();

                SettingsGeneral itemComponent = new SettingsGeneral();
                itemComponent.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                itemComponent.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;

                this.contentGrid.Children.Add(itemComponent);
            }
            else if (selectedItem.Uid.Equals("2"))
            {
                clearControls();

                SettingsNetwork itemComponent = new SettingsNetwork();
                itemComponent.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                itemComponent.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;

                this.contentGrid.Children.Add(itemComponent);
            }
            else if (selectedItem.Uid.Equals("3"))
            {
                clearControls();

                SettingsService itemComponent = new SettingsService();
                itemComponent.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                itemComponent.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;

                this.contentGrid.Children.Add(itemComponent);
            }
        }

        private void settingsHeader_closeEvent(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
