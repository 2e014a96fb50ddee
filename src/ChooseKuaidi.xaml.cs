/*
 * Shows the list of courier types, fills it only when a network is available, and opens the detail
 * page for whichever type the user picks. It also animates the group picker of the list: when it
 * opens, each header flips in, and when it closes, the headers flip away before the picker
 * actually shuts. The field currentSelector links these two steps. The opening handler stores the
 * selector, and the code that runs after the closing animation uses it to close the picker and
 * then clears it.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using Microsoft.Phone.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media;
using System.Windows.Navigation;
using System.Net.NetworkInformation;

namespace CallExpress
{
    public partial class ChooseKuaidi : PhoneApplicationPage
    {
        //构造函数
        public ChooseKuaidi()
        {
            // Must run first so KuaidiTypeListSelector exists before data loading and event
            // subscription touch it.
            InitializeComponent();
            //加载快递类型的数据
            LoadKuaidiTypeData();
            //添加快递类型listbox的跳转函数
            this.KuaidiTypeListSelector.SelectionChanged += KuaidiTypeListSelector_SelectionChanged;
        }

        /// <summary>
        /// Runs on every selection change; if SelectedItem is null or is not a KuaidiType, the cast
        /// yields null and nothing happens.
        /// </summary>
        private void KuaidiTypeListSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            KuaidiType type = this.KuaidiTypeListSelector.SelectedItem as KuaidiType;
            if (type != null)
            {
                // The type's KuaidiCode is appended unchanged as the code query parameter of
                // Detail.xaml.
                NavigationService.Navigate(new Uri("/Detail.xaml?code=" + type.KuaidiCode, UriKind.RelativeOrAbsolute));
            }
        }


        //加载快递类型的数据
        public void LoadKuaidiTypeData()
        {
            //判断是否网络可用
            if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() == false)
            {
                // The check runs only once, from the constructor, so if the network comes back
                // later the list stays empty until a new page instance is created.
                MessageBox.Show("您当前的网络不可用！", "Y-呼叫快递", MessageBoxButton.OK);
                //网络不可用时不加载列表，页面照常显示
                return;
            }
            // The page keeps no reference to the new KuaidiTypeData; the selector is the only
            // thing handed to it.
            new KuaidiTypeData(this.KuaidiTypeListSelector);
        }

        /// <summary>
        /// Set when the group view opens and reset to null once the closing animation has finished
        /// and the view is closed.
        /// </summary>
        private LongListSelector currentSelector;
        private void KuaidiTypeListSelector_GroupViewClosing(object sender, GroupViewClosingEventArgs e)
        {
            // Cancelling stops the group view from closing at once, so the headers can animate
            // first; the real close happens in _swivelHide_Completed.
            e.Cancel = true;
            if (e.SelectedGroup != null)
            {
                currentSelector.ScrollToGroup(e.SelectedGroup);
            }
            // Building the storyboard is deferred until this handler has returned.
            this.Dispatcher.BeginInvoke(() =>
            {
                IEasingFunction idleEase = new QuadraticEase { EasingMode = EasingMode.EaseOut };
                Storyboard storyboard = new Storyboard();
                var itemsControl = e.ItemsControl;

                // Only items whose container is currently generated get animated; items without a
                // container are skipped.
                foreach (var item in itemsControl.Items)
                {
                    // Behold the flip
                    var groupContainer
                        = itemsControl.ItemContainerGenerator.ContainerFromItem(item) as UIElement;
                    if (groupContainer != null)
                    {
                        // Find and rotate the border
                        var listHeaderBorder
                            = VisualTreeHelper.GetChild(groupContainer, 0) as Border;
                        // The header template's first visual child must be a Border, or that
                        // header is left unanimated.
                        if (listHeaderBorder != null)
                        {
                            var rotationAnimation = new DoubleAnimationUsingKeyFrames();
                            var idleBeginFrame = new EasingDoubleKeyFrame();
                            idleBeginFrame.KeyTime = TimeSpan.FromMilliseconds(0);
                            idleBeginFrame.Value = 0d;
                            idleBeginFrame.EasingFunction = idleEase;
                            var idleEndFrame = new EasingDoubleKeyFrame();
                            idleEndFrame.KeyTime = TimeSpan.FromMilliseconds(125);
                            // Rotating 0 to 90 degrees in 125 ms leaves each header edge-on, and
                            // so invisible, just before the view closes.
                            idleEndFrame.Value = 90d;
                            idleEndFrame.EasingFunction = idleEase;
                            rotationAnimation.KeyFrames.Add(idleBeginFrame);
                            rotationAnimation.KeyFrames.Add(idleEndFrame);
                            Storyboard.SetTargetProperty(rotationAnimation,
                                                         new PropertyPath(PlaneProjection.RotationXProperty));
                            // The border's Projection is animated through
                            // PlaneProjection.RotationX, so this only works when that projection
                            // is a PlaneProjection.
                            Storyboard.SetTarget(rotationAnimation, listHeaderBorder.Projection);
                            storyboard.Children.Add(rotationAnimation);
                        }
                    }
                }
                // Closing the view is chained to the end of the animation so the flip is visible.
                storyboard.Completed += _swivelHide_Completed;
                storyboard.Begin();
            });
        }

        private void _swivelHide_Completed(object sender, EventArgs e)
        {
            if (currentSelector != null)
            {
                // Clearing the field after closing means a later Completed event finds null and
                // does nothing.
                currentSelector.CloseGroupView();
                currentSelector = null;
            }
        }

        private void KuaidiTypeListSelector_GroupViewOpened(object sender, GroupViewOpenedEventArgs e)
        {
            // Saved so that the closing animation can later call CloseGroupView on the same
            // selector.
            currentSelector = sender as LongListSelector;

            IEasingFunction idleEase = new QuadraticEase { EasingMode = EasingMode.EaseOut };
            Storyboard storyboard = new Storyboard();
            var itemsControl = e.ItemsControl;

            foreach (var item in itemsControl.Items)
            {
                // Behold the flip
                var groupContainer
                    = itemsControl.ItemContainerGenerator.ContainerFromItem(item) as UIElement;
                if (groupContainer != null)
                {
                    // Find and rotate the border
                    var listHeaderBorder
                        = VisualTreeHelper.GetChild(groupContainer, 0) as Border;
                    if (listHeaderBorder != null)
                    {
                        var rotationAnimation = new DoubleAnimationUsingKeyFrames();
                        var idleBeginFrame = new EasingDoubleKeyFrame();
                        idleBeginFrame.KeyTime = TimeSpan.FromMilliseconds(0);
                        // Headers start tilted back at -60 degrees and settle flat at 0 within 85
                        // ms, easing out.
                        idleBeginFrame.Value = -60d;
                        idleBeginFrame.EasingFunction = idleEase;
                        var idleEndFrame = new EasingDoubleKeyFrame();
                        idleEndFrame.KeyTime = TimeSpan.FromMilliseconds(85);
                        idleEndFrame.Value = 0d;
                        idleEndFrame.EasingFunction = idleEase;
                        rotationAnimation.KeyFrames.Add(idleBeginFrame);
                        rotationAnimation.KeyFrames.Add(idleEndFrame);

                        Storyboard.SetTargetProperty(rotationAnimation,
                                                     new PropertyPath(PlaneProjection.RotationXProperty));

                        Storyboard.SetTarget(rotationAnimation, listHeaderBorder.Projection);
                        storyboard.Children.Add(rotationAnimation);
                    }
                }
            }
            // No Completed handler is attached here; the view is already open and this is only
            // visual.
            storyboard.Begin();
        }
    }
}
