/*
 * Drives the app through the phone stub: starting it, running it without network in a separate
 * process, choosing a courier, and using the group jump list.
 */
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Media;
using CallExpress;
using Xunit;

public class JobTests
{
    [Fact]
    public void StartShowsEveryCourierUnderItsLetter()
    {
        var page = (ChooseKuaidi)Phone.Start().RootFrame.Content;
        // Each entry is the group letter, name and code run together, for example
        // "B百世快递huitongkuaidi".
        var shown = page.KuaidiTypeListSelector.ItemsSource.Cast<KuaidiGroup>().SelectMany(g => g.Select(k => g + k.KuaidiName + k.KuaidiCode));
        Assert.Equal("Y-呼叫快递选择快递 B百世快递huitongkuaidi D德邦物流debangwuliu EEMSems J京东快递jd S申通快递shentong S顺丰快递shunfeng "
            + "T天天快递tiantian Y圆通快递yuantong Y韵达快递yunda Z宅急送zhaijisong Z中通快递zhongtong", page.ApplicationTitle.Text + page.PageTitle.Text + " " + string.Join(" ", shown));
    }

    [Fact]
    public void NoNetworkWarnsAndShowsNoList()
    {
        // unshare -n runs the phone in a network namespace with no network; with input closed, the
        // first ReadLine gives null, so exactly one screen prints: the warning, then both titles,
        // with no group lines.
        var phone = Process.Start(new ProcessStartInfo("unshare", "-n dotnet Phone.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
        phone.StandardInput.Close();
        Assert.Equal("[Y-呼叫快递] 您当前的网络不可用！\nY-呼叫快递\n选择快递\n", phone.StandardOutput.ReadToEnd());
    }

    [Fact]
    public void ChoosingACourierOpensItsDetail()
    {
        App app = Phone.Start();
        var list = ((ChooseKuaidi)app.RootFrame.Content).KuaidiTypeListSelector;
        list.SelectedItem = null;
        Assert.IsType<ChooseKuaidi>(app.RootFrame.Content);
        // Groups run B, D, E, J, S, so index 4 is S, and its second entry is 顺丰快递.
        list.SelectedItem = KuaidiTypeData.Groups[4][1];
        var detail = (Detail)app.RootFrame.Content;
        Assert.Equal("顺丰快递 shunfeng", detail.PageTitle.Text + " " + detail.KuaidiCodeText.Text);
    }

    [Fact]
    public void JumpListFlipsScrollsAndCloses()
    {
        App app = Phone.Start();
        var list = ((ChooseKuaidi)app.RootFrame.Content).KuaidiTypeListSelector;
        list.OpenGroupView();
        // Index 6 is Y, after T at 5.
        var y = KuaidiTypeData.Groups[6];
        var header = ((Border)VisualTreeHelper.GetChild(list.GroupView.ContainerFromItem(y), 0)).Projection;
        Assert.Equal(0, header.RotationX);
        list.PickGroup(y);
        // The view must still be open here, so the page's closing handler has to cancel the close;
        // only the queued work run next rotates the header to 90, scrolls to Y and closes it.
        Assert.NotNull(list.GroupView);
        app.RootFrame.Dispatcher.Run();
        Assert.Equal(90, header.RotationX);
        Assert.Null(list.GroupView);
        Assert.Same(y, list.ScrolledGroup);
    }
}
