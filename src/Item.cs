/*
 * Tree node with display text, a hierarchy label and a child collection the constructor creates
 * empty, ready for adding.
 */
using System.Collections.ObjectModel;

namespace SilverlightApplication169
{
    public class Item
    {
        public Item()
        {
            this.Items = new ObservableCollection<Item>();
        }

        public string Text { get; set; }
        public ObservableCollection<Item> Items { get; set; }

        public string DisplayHierrarchy { get; set; }
    }
}
