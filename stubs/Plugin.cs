// Plain stand-in for the plug-in's start and for what the Silverlight build makes from the XAML.
using System;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SilverlightApplication169
{
    public static class Plugin
    {
        public static void Main(string[] args)
        {
            foreach (string line in new App().Run(args.Length > 0 ? double.Parse(args[0]) : 640))
            {
                Console.WriteLine(line);
            }
        }
    }

    public partial class App
    {
        // App.xaml declares no resources.
        private void InitializeComponent()
        {
        }
    }

    public partial class MainPage
    {
        internal Grid LayoutRoot;
        internal RadTreeView tree;

        /// <summary>
        /// Builds the elements in code, where Silverlight's generated method loads them from XAML.
        /// </summary>
        private void InitializeComponent()
        {
            this.LayoutRoot = new Grid();
            this.Children.Add(this.LayoutRoot);
            this.tree = new RadTreeView();
            this.LayoutRoot.Children.Add(this.tree);
            this.tree.ItemPrepared += this.tree_ItemPrepared;
            this.tree.ItemTemplate = new HierarchicalDataTemplate();
            this.tree.ItemTemplate.ItemsSource = delegate(object data) { return ((Item)data).Items; };
            this.tree.ItemTemplate.Content = delegate(object data)
            {
                Grid header = new Grid();
                header.Children.Add(new TextBlock() { Text = ((Item)data).Text });
                header.Children.Add(new TextBlock() { Text = ((Item)data).DisplayHierrarchy, Column = 1 });
                return header;
            };
        }
    }
}
