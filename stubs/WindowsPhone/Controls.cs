// Silverlight 的替身：项目调用的控件
namespace System.Windows.Controls;

public class Panel : UIElement { public readonly List<UIElement> Children = []; }
public class Grid : Panel { }
public class StackPanel : Panel { }
public class TextBlock : UIElement { public string Text { get; set; } }
public class Border : UIElement { public UIElement Child { get; set; } }
public class ContentControl : UIElement { public object Content { get; set; } }
public class SelectionChangedEventArgs : EventArgs { }

public class ItemsControl : UIElement
{
    public readonly List<object> Items = [];
    public ItemsControl ItemContainerGenerator => this;
    internal readonly Dictionary<object, DependencyObject> Containers = [];
    /// <summary>
    /// An item with no container throws here, unlike Silverlight, which returns null.
    /// </summary>
    public DependencyObject ContainerFromItem(object item) => Containers[item];
}
