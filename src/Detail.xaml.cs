/*
 * Shows one courier's name as the page title and its code below it, taking the code from the
 * navigation query string.
 */
using System.Windows.Navigation;
using Microsoft.Phone.Controls;

namespace CallExpress
{
    public partial class Detail : PhoneApplicationPage
    {
        //构造函数
        public Detail()
        {
            InitializeComponent();
        }

        //显示所选快递的名称和代码
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            string code = this.NavigationContext.QueryString["code"];
            // First throws if no courier in any group has this code.
            this.PageTitle.Text = KuaidiTypeData.Groups.SelectMany(g => g).First(k => k.KuaidiCode == code).KuaidiName;
            this.KuaidiCodeText.Text = code;
        }
    }
}
