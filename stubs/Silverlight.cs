// A plain stand-in for the Silverlight runtime and browser plug-in, which cannot be had here: only
// the members this project calls, a small XAML reader, and a console Main that does the plug-in's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class DependencyObject
    {
    }

    public class UIElement : DependencyObject
    {
    }

    public class Style
    {
        public Type TargetType { get; set; }
        public List<Setter> Setters { get; } = new List<Setter>();
    }

    public class Setter
    {
        public string Property { get; set; }
        public object Value { get; set; }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        /// <summary>
        /// The plug-in's part: creates the application, starts it, prints its page and ends it.
        /// </summary>
        public static void Main()
        {
            // Silverlight applications have no Main, because the plug-in starts them; this stub
            // does that part by raising Startup and Exit through Run.
            Application app = new SilverlightApplication16.App();
            app.Run(() => app.Startup?.Invoke(app, new StartupEventArgs()));
            Console.WriteLine(app.RootVisual);
            app.Run(() => app.Exit?.Invoke(app, EventArgs.Empty));
        }

        /// <summary>
        /// An exception goes to UnhandledException and on unless Handled; then the queue runs.
        /// </summary>
        public void Run(Action call)
        {
            try
            {
                call();
            }
            catch (Exception exception)
            {
                var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                this.UnhandledException?.Invoke(this, args);
                if (!args.Handled)
                {
                    throw;
                }
            }
            Deployment.Current.Dispatcher.Run();
        }

        protected void InitializeComponent()
        {
            Load(this);
        }

        /// <summary>
        /// Reads the resource ClassName.xaml onto the object.
        /// </summary>
        internal static void Load(object root)
        {
            // Unlike Silverlight's full XAML parser, this reader sets attributes as strings, or as
            // a Type for Type properties, and a Name attribute fills the root's private field of
            // that name.
            using var stream = root.GetType().Assembly.GetManifestResourceStream(root.GetType().Name + ".xaml");
            Fill(root, XElement.Load(stream), root);
        }

        private static void Fill(object target, XElement element, object root)
        {
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                PropertyInfo property = target.GetType().GetProperty(attribute.Name.LocalName);
                if (attribute.Name.LocalName == "Name")
                {
                    root.GetType().GetField(attribute.Value, BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(root, target);
                }
                else if (property != null)
                {
                    property.SetValue(target, property.PropertyType == typeof(Type) ? Find(attribute.Value) : attribute.Value);
                }
            }
            foreach (XElement child in element.Elements())
            {
                string[] name = child.Name.LocalName.Split('.');
                if (name.Length > 1)
                {
                    foreach (XElement value in child.Elements())
                    {
                        target.GetType().GetProperty(name[1]).SetValue(target, Make(value, root));
                    }
                }
                else if (target is UserControl control)
                {
                    control.Content = (UIElement)Make(child, root);
                }
                else if (target is Panel panel)
                {
                    panel.Children.Add((UIElement)Make(child, root));
                }
                else if (target is Style style)
                {
                    style.Setters.Add((Setter)Make(child, root));
                }
            }
        }

        private static object Make(XElement element, object root)
        {
            object value = Activator.CreateInstance(Find(element.Name.LocalName));
            Fill(value, element, root);
            return value;
        }

        private static Type Find(string name)
        {
            return typeof(Application).Assembly.GetTypes().First(t => t.Name == name.Substring(name.IndexOf(':') + 1));
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();

        /// <summary>
        /// In Silverlight the action runs later on the UI thread; this stub only queues it, and it
        /// runs when Run drains the queue after its call.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            this.queue.Enqueue(action);
        }

        internal void Run()
        {
            while (this.queue.Count > 0)
            {
                this.queue.Dequeue()();
            }
        }
    }
}

namespace System.Windows.Controls
{
    public class Control : UIElement
    {
    }

    public class UserControl : Control
    {
        public UIElement Content { get; set; }

        protected void InitializeComponent()
        {
            Application.Load(this);
        }

        public override string ToString()
        {
            return this.Content?.ToString();
        }
    }

    public class Panel : UIElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();

        public override string ToString()
        {
            return string.Join(Environment.NewLine, this.Children);
        }
    }

    public class Grid : Panel
    {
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
        /// <summary>
        /// Silverlight runs the code as JavaScript in the browser page, but this stub only writes
        /// it to standard error and returns null.
        /// </summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

// The page's usings name these namespaces; nothing of theirs is used.
namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}
