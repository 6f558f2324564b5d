// Plain stand-in for the Silverlight runtime: what src/ calls, showing the page as text lines.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace System.Windows
{
    public struct Point
    {
        public Point(double x, double y) { this.X = x; this.Y = y; }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public class StartupEventArgs
    {
    }

    public class SizeChangedEventArgs
    {
    }

    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);

    public class ApplicationUnhandledExceptionEventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Threading.Dispatcher Dispatcher { get; } = new Threading.Dispatcher();
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        // The plug-in's part: start, show the root visual at the page's width, stop.
        public List<string> Run(double width)
        {
            List<string> screen = new List<string>();
            try
            {
                this.Startup?.Invoke(this, new StartupEventArgs());
                this.RootVisual.Show(0, width, screen);
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs() { ExceptionObject = exception };
                this.UnhandledException?.Invoke(this, e);
                if (!e.Handled)
                {
                    throw;
                }
            }
            this.Exit?.Invoke(this, EventArgs.Empty);
            return screen;
        }
    }

    public class UIElement
    {
        private double width = double.NaN;
        private double actualWidth;

        public event SizeChangedEventHandler SizeChanged;

        public List<UIElement> Children { get; } = new List<UIElement>();
        public int Column { get; set; }
        internal double X { get; private set; }

        public double Width
        {
            get { return this.width; }
            // Setting Width sets ActualWidth at once and may raise SizeChanged, while in
            // Silverlight ActualWidth changes only in a later layout pass.
            set { this.width = this.ActualWidth = value; }
        }

        public double ActualWidth
        {
            get { return this.actualWidth; }
            private set
            {
                if (this.actualWidth != value)
                {
                    this.actualWidth = value;
                    this.SizeChanged?.Invoke(this, new SizeChangedEventArgs());
                }
            }
        }

        internal virtual double DesiredWidth { get { return this.Children.Sum(child => child.DesiredWidth); } }

        public GeneralTransform TransformToVisual(UIElement visual)
        {
            // Only the horizontal distance between the elements is used, while Silverlight's
            // transform also covers vertical position and render transforms.
            return new GeneralTransform() { Offset = this.X - visual.X };
        }

        internal virtual void Show(double x, double width, List<string> screen)
        {
            this.X = x;
            this.ActualWidth = double.IsNaN(this.Width) ? width : this.Width;
            foreach (UIElement child in this.Children)
            {
                child.Show(x, this.ActualWidth, screen);
            }
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        /// <summary>
        /// Runs the action at once on the calling thread, unlike Silverlight, which queues it for
        /// the UI thread.
        /// </summary>
        public void BeginInvoke(Action action) { action(); }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // The page's script goes to its error console, standard error.
        public void Eval(string code) { Console.Error.WriteLine(code); }
    }
}

namespace System.Windows.Media
{
    public class GeneralTransform
    {
        internal double Offset { get; set; }

        public Point Transform(Point point) { return new Point(point.X + this.Offset, point.Y); }
    }
}

namespace System.Windows.Media.Animation
{
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Controls
{
    public class UserControl : UIElement
    {
    }

    public class Grid : UIElement
    {
    }

    public class TextBlock : UIElement
    {
        public string Text { get; set; }

        /// <summary>
        /// Eight units a character, where Silverlight measures the text in its font.
        /// </summary>
        internal override double DesiredWidth { get { return 8 * this.Text.Length; } }

        // Column 1, the Auto column, ends at the right edge.
        internal override void Show(double x, double width, List<string> screen)
        {
            base.Show(x, width, screen);
            if (this.Column == 1)
            {
                x += width - this.DesiredWidth;
            }
            int column = (int)Math.Max(0, x / 8);
            screen[screen.Count - 1] = screen[screen.Count - 1].PadRight(column).Substring(0, column) + this.Text;
        }
    }
}
