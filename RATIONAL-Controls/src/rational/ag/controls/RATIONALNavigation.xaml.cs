/*
 * Stacks a list of navigation items vertically in a grid and keeps one of them active. Items is
 * the XAML content property, so items can be listed as children before the control loads.
 * displayItems runs on load and whenever Items is replaced. It rebuilds the grid and places each
 * item below the previous one. A mouse-down on an item makes it the only active one and raises
 * ItemSelected with the item as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using System.Windows.Markup;

namespace com.rational.ag.controls
{
    /// <summary>
    /// Interaction logic for RATIONALNavigation.xaml
    /// </summary>
    [ContentProperty("Items")]
    public partial class RATIONALNavigation : UserControl
    {
        List<RATIONALNavigationItem> items = new List<RATIONALNavigationItem>();

        public RATIONALNavigation()
        {
            InitializeComponent();
        }

        private void RATIONALNavigation_Loaded(object sender, RoutedEventArgs e)
        {
            displayItems();
        }

        // Create the OnMouseDown handler.
        private void RATIONALNavigation_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is RATIONALNavigationItem)
            {
                RATIONALNavigationItem item = (RATIONALNavigationItem)sender;

                // Selection changes even when nobody handles ItemSelected.
                this.selectItem(item);

                if (this.ItemSelected != null)
                {
                    // Tag receives the item's index in the list just before the event, and only
                    // when a subscriber exists; IndexOf returns -1 for an item not in the list.
                    item.Tag = this.items.IndexOf(item);
                    this.ItemSelected(item, e);
                }
            }
        }

        public event EventHandler ItemSelected;

        /// <summary>
        /// Select the supplied <see cref="RATIONALNavigationItem"/> and deselect all others.
        /// </summary>
        /// <param name="item">The <see cref="RATIONALNavigationItem"/> to select.</param>
        private void selectItem(RATIONALNavigationItem item)
        {
            foreach (RATIONALNavigationItem i in this.items)
            {
                i.Active = false;
            }
            // Deactivating everything first leaves exactly this item active; it is activated even
            // if it is not in the list.
            item.Active = true;
        }

        /// <summary>
        /// Add and display the collection of navigation items.
        /// </summary>
        private void displayItems()
        {
            // Clearing first means a replaced Items list leaves none of the old items in the grid.
            this.contentGrid.Children.Clear();

            double top = 0;
            foreach (RATIONALNavigationItem item in this.items)
            {
                // displayItems can run more than once (on load and on every Items assignment), so
                // removing before adding keeps one handler per item.
                item.MouseDown -= new MouseButtonEventHandler(RATIONALNavigation_MouseDown);
                item.MouseDown += new MouseButtonEventHandler(RATIONALNavigation_MouseDown);
                // top is the sum of earlier item heights: items of height 40 and 50 get top
                // margins 0 and 40.
                item.Margin = new Thickness(0, top, 0, 0);
                item.Visibility = System.Windows.Visibility.Visible;
                item.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                item.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                this.contentGrid.Children.Add(item);
                top += item.Height;
            }
            this.UpdateLayout();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public List<RATIONALNavigationItem> Items
        {
            get
            {
                return this.items;
            }
            set
            {
                // Only assigning a new list redraws; adding to the list returned by the getter
                // shows nothing until displayItems runs again, for example on load.
                this.items = value;
                this.displayItems();
            }
        }
    }
}
