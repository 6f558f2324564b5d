// Plain stand-in for Telerik's RadTreeView: what src/ calls, the tree shown expanded, a line a row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

namespace Telerik.Windows.Controls
{
    public class HierarchicalDataTemplate
    {
        /// <summary>
        /// A function from an item to its children here, where Telerik's template takes a binding.
        /// </summary>
        public Func<object, IEnumerable> ItemsSource { get; set; }
        public Func<object, UIElement> Content { get; set; }
    }

    public class RadTreeViewItemPreparedEventArgs
    {
        public RadTreeViewItem PreparedItem { get; set; }
    }

    public class RadTreeViewItem : UIElement
    {
        // A row: a new line, as wide as its content unless Width is set.
        internal override void Show(double x, double width, List<string> screen)
        {
            screen.Add(string.Empty);
            base.Show(x, this.DesiredWidth, screen);
        }
    }

    public class RadTreeView : UIElement
    {
        public event EventHandler<RadTreeViewItemPreparedEventArgs> ItemPrepared;

        public IEnumerable ItemsSource { get; set; }
        public HierarchicalDataTemplate ItemTemplate { get; set; }

        internal override void Show(double x, double width, List<string> screen)
        {
            base.Show(x, width, screen);
            // A null ItemsSource throws here, where Telerik's tree just shows no items.
            this.ShowItems(this.ItemsSource, x, screen);
        }

        private void ShowItems(IEnumerable items, double x, List<string> screen)
        {
            foreach (object data in items)
            {
                RadTreeViewItem item = new RadTreeViewItem();
                item.Children.Add(this.ItemTemplate.Content(data));
                this.ItemPrepared?.Invoke(this, new RadTreeViewItemPreparedEventArgs() { PreparedItem = item });
                item.Show(x, 0, screen);
                this.ShowItems(this.ItemTemplate.ItemsSource(data), x + 24, screen);
            }
        }
    }
}
