// Silverlight 的替身：项目调用的成员和 XAML 加载
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows;

public class DependencyObject
{
    private static readonly Threading.Dispatcher dispatcher = new();
    public Threading.Dispatcher Dispatcher => dispatcher;
}

public class UIElement : DependencyObject { public Media.PlaneProjection Projection { get; set; } }
public class PropertyPath(object parameters) { internal string Name = (string)parameters; }
public enum MessageBoxButton { OK }

public class DataTemplate
{
    internal XElement Xaml;
    public DependencyObject LoadContent() => (DependencyObject)Application.Create(Xaml, null);
}

public static class MessageBox
{
    /// <summary>
    /// Prints the caption and text and returns at once, unlike Silverlight, which shows a modal box
    /// and returns a MessageBoxResult.
    /// </summary>
    public static void Show(string messageBoxText, string caption, MessageBoxButton button) => Console.WriteLine($"[{caption}] {messageBoxText}");
}

public class Application
{
    public static Application Current;
    public UIElement RootVisual;
    public Application() => Current = this;

    public static void LoadComponent(object component, Uri resourceLocator)
    {
        Create(XElement.Load(component.GetType().Assembly.GetManifestResourceStream(resourceLocator.OriginalString.TrimStart('/'))), component, component);
    }

    //创建替身里有的类型，其余跳过
    internal static object Create(XElement xaml, object page, object element = null)
    {
        element ??= typeof(Application).Assembly.GetTypes().Where(t => t.Name == xaml.Name.LocalName).Select(Activator.CreateInstance).FirstOrDefault();
        if (element is DataTemplate template)
        {
            template.Xaml = xaml.Elements().First();
            return template;
        }
        Type type = element?.GetType();
        // Attribute values starting with '{', such as bindings, are never applied here, unlike
        // XAML, which evaluates these markup extensions.
        foreach (XAttribute a in element == null ? [] : xaml.Attributes())
        {
            if (a.Name.LocalName == "Name")
            {
                page.GetType().GetField(a.Value, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, element);
            }
            else if (type.GetEvent(a.Name.LocalName) is EventInfo e)
            {
                e.AddEventHandler(element, Delegate.CreateDelegate(e.EventHandlerType, page, a.Value));
            }
            else if (!a.Value.StartsWith('{') && type.GetProperty(a.Name.LocalName) is PropertyInfo p)
            {
                p.SetValue(element, Convert.ChangeType(a.Value, p.PropertyType));
            }
        }
        foreach (XElement child in element == null ? [] : xaml.Elements())
        {
            //属性元素或内容
            string[] names = child.Name.LocalName.Split('.');
            object content = Create(child.Elements().FirstOrDefault(_ => names.Length == 2) ?? child, page);
            if (element is Panel panel && content != null)
            {
                panel.Children.Add((UIElement)content);
            }
            else if (content != null)
            {
                type.GetProperty(names.Length == 2 ? names[1] : element is Border ? "Child" : "Content").SetValue(element, content);
            }
        }
        return element;
    }
}
