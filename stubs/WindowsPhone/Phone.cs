// Windows Phone SDK 与 Toolkit 的替身：项目调用的成员
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace Microsoft.Phone.Controls;

public class PhoneApplicationPage : ContentControl
{
    public PhoneApplicationFrame NavigationService { get; internal set; }
    public readonly System.Windows.Navigation.NavigationContext NavigationContext = new();
    protected internal virtual void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e) { }
}

public class PhoneApplicationFrame : ContentControl
{
    public void Navigate(Uri source)
    {
        string[] parts = source.OriginalString.TrimStart('/').Split('?', '&', '=');
        var assembly = Application.Current.GetType().Assembly;
        var xaml = XElement.Load(assembly.GetManifestResourceStream(parts[0]));
        var page = (PhoneApplicationPage)Activator.CreateInstance(assembly.GetType(xaml.Attributes().First(a => a.Name.LocalName == "Class").Value));
        page.NavigationService = this;
        for (int i = 1; i < parts.Length; i += 2)
        {
            page.NavigationContext.QueryString[parts[i]] = parts[i + 1];
        }
        Content = page;
        // Passes null event args and finishes synchronously, unlike Windows Phone, where
        // navigation completes later and OnNavigatedTo gets a NavigationEventArgs.
        page.OnNavigatedTo(null);
    }
}

public class GroupViewOpenedEventArgs : EventArgs { public ItemsControl ItemsControl; }

public class GroupViewClosingEventArgs : GroupViewOpenedEventArgs { public object SelectedGroup; public bool Cancel; }

public class LongListSelector : UIElement
{
    public IEnumerable ItemsSource;
    public DataTemplate GroupItemTemplate { get; set; }
    public ItemsControl GroupView { get; private set; }
    public object ScrolledGroup { get; private set; }
    public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
    public event EventHandler<GroupViewOpenedEventArgs> GroupViewOpened;
    public event EventHandler<GroupViewClosingEventArgs> GroupViewClosing;

    public object SelectedItem
    {
        get;
        set { field = value; SelectionChanged?.Invoke(this, new SelectionChangedEventArgs()); }
    }

    //点击分组标题
    public void OpenGroupView()
    {
        GroupView = new ItemsControl();
        foreach (object group in ItemsSource)
        {
            GroupView.Items.Add(group);
            GroupView.Containers[group] = new ContentControl { Content = GroupItemTemplate.LoadContent() };
        }
        GroupViewOpened?.Invoke(this, new GroupViewOpenedEventArgs { ItemsControl = GroupView });
    }

    //在分组视图里点击分组
    public void PickGroup(object group)
    {
        var e = new GroupViewClosingEventArgs { ItemsControl = GroupView, SelectedGroup = group };
        GroupViewClosing?.Invoke(this, e);
        if (!e.Cancel)
        {
            ScrollToGroup(group);
            CloseGroupView();
        }
    }

    public void ScrollToGroup(object group) => ScrolledGroup = group;
    public void CloseGroupView() => GroupView = null;
}
