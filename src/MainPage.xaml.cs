/*
 * Builds a fixed three-level sample hierarchy and binds it to the tree, then keeps each realized
 * tree item sized to fit the tree's width. Each prepared item gets a size handler that recomputes
 * its width from its horizontal offset inside the tree.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using Telerik.Windows.Controls;

namespace SilverlightApplication169
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();

            tree.ItemsSource = GenerateItems();
        }

        private ObservableCollection<Item> GenerateItems()
        {
            ObservableCollection<Item> rootItems = new ObservableCollection<Item>();

            // Produces 20 roots, each with 5 children of 3 leaves, so 20 + 100 + 300 = 420 items;
            // labels join the loop indices, e.g. "4.2.1".
            for (int i = 0; i < 20; i++)
            {
                Item rootItem = new Item() { DisplayHierrarchy = string.Format("{0}", i), Text = string.Format("Item {0}", i) };

                for (int j = 0; j < 5; j++)
                {
                    Item item = new Item() { DisplayHierrarchy = string.Format("{0}.{1}", i, j), Text = string.Format("Item {0}.{1}", i, j) };

                    for (int k = 0; k < 3; k++)
                    {
                        item.Items.Add(new Item() { DisplayHierrarchy = string.Format("{0}.{1}.{2}", i, j, k), Text = string.Format("Item {0}.{1}.{2}", i, j, k) });
                    }

                    rootItem.Items.Add(item);
                }

                rootItems.Add(rootItem);
            }

            return rootItems;
        }

        private void tree_ItemPrepared(object sender, RadTreeViewItemPreparedEventArgs e)
        {
            // Hooks size changes so the width correction runs whenever this item's layout changes.
            e.PreparedItem.SizeChanged += new SizeChangedEventHandler(item_SizeChanged);
        }

        private void item_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            RadTreeViewItem item = sender as RadTreeViewItem;
            Point relativePoint = item.TransformToVisual(tree).Transform(new Point(0, 0));
            // Width is what remains from the item's left edge to the tree's right edge, less a
            // 30-pixel margin, clamped at zero; e.g. tree 400 wide, item at X 60 gives 310.
            double itemWidth = Math.Max(0, tree.ActualWidth - relativePoint.X - 30);

            item.Width = itemWidth;
        }

    }
}
