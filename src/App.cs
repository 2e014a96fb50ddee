/*
 * Creates one phone frame at startup and makes it the visible root, so pages navigated into it
 * appear.
 */
using System.Windows;
using Microsoft.Phone.Controls;

namespace CallExpress
{
    public class App : Application
    {
        //应用的根框架
        public PhoneApplicationFrame RootFrame { get; private set; }

        //构造函数
        public App()
        {
            this.RootFrame = new PhoneApplicationFrame();
            this.RootVisual = this.RootFrame;
        }
    }
}
