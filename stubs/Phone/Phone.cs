// 手机的替身：启动应用，把页面显示为文字，每行读一次点击
using System.Collections;
using System.Windows.Controls;
using System.Xml.Linq;
using CallExpress;
using Microsoft.Phone.Controls;

public static class Phone
{
    //像手机那样启动应用
    public static App Start()
    {
        App app = new App();
        var task = XElement.Load(AppContext.BaseDirectory + "Properties/WMAppManifest.xml").Descendants("DefaultTask").First();
        app.RootFrame.Navigate(new Uri("/" + task.Attribute("NavigationPage").Value, UriKind.Relative));
        return app;
    }

    public static void Main()
    {
        App app = Start();
        for (string tap = ""; tap != null; tap = Console.ReadLine())
        {
            LongListSelector list = Tree(app.RootFrame).OfType<LongListSelector>().FirstOrDefault();
            IEnumerable<IEnumerable> groups = list?.ItemsSource?.Cast<IEnumerable>() ?? [];
            object tapped = groups.Concat(groups.SelectMany(g => g.Cast<object>())).FirstOrDefault(o => o.ToString() == tap);
            if (tapped is IEnumerable && list.GroupView != null)
            {
                list.PickGroup(tapped);
            }
            else if (tapped is IEnumerable)
            {
                list.OpenGroupView();
            }
            else if (tapped != null)
            {
                list.SelectedItem = tapped;
            }
            // Unlike a real phone, whose UI thread drains its dispatcher on its own, queued work
            // runs here only at this call, once per tap and before printing.
            app.RootFrame.Dispatcher.Run();
            foreach (object element in Tree(app.RootFrame))
            {
                Console.Write(element is TextBlock text ? text.Text + "\n" : "");
                foreach (IEnumerable shown in element == list ? groups.SkipWhile(g => list.GroupView == null && g != (list.ScrolledGroup ?? g)) : [])
                {
                    Console.WriteLine(list.GroupView != null ? shown : shown + ": " + string.Join(" ", shown.Cast<object>()));
                }
            }
        }
    }

    private static IEnumerable<object> Tree(object element)
    {
        object[] children = element is Panel panel ? panel.Children.ToArray() : element is ContentControl control ? [control.Content] : [];
        return children.SelectMany(Tree).Prepend(element);
    }
}
