// Silverlight 的替身：项目调用的成员
namespace System.Windows.Threading
{
    public class Dispatcher : Queue<Action>
    {
        public void BeginInvoke(Action a) => Enqueue(a);

        public void Run()
        {
            while (Count > 0)
            {
                Dequeue()();
            }
        }
    }
}

namespace System.Windows.Media
{
    public class PlaneProjection : DependencyObject
    {
        public const string RotationXProperty = "RotationX";
        public double RotationX { get; set; }
    }

    public static class VisualTreeHelper
    {
        /// <summary>
        /// Ignores childIndex and only reads a ContentControl's Content, unlike Silverlight, which
        /// returns the visual child at that index.
        /// </summary>
        public static DependencyObject GetChild(DependencyObject reference, int childIndex) => (DependencyObject)((Controls.ContentControl)reference).Content;
    }
}

namespace System.Windows.Media.Animation
{
    public enum EasingMode { EaseOut }
    public interface IEasingFunction { }
    public class QuadraticEase : IEasingFunction { public EasingMode EasingMode; }

    public class EasingDoubleKeyFrame { public TimeSpan KeyTime; public double Value; public IEasingFunction EasingFunction; }

    public class DoubleAnimationUsingKeyFrames
    {
        public readonly List<EasingDoubleKeyFrame> KeyFrames = [];
        internal DependencyObject Target;
        internal PropertyPath Path;
    }

    public class Storyboard
    {
        public readonly List<DoubleAnimationUsingKeyFrames> Children = [];
        public event EventHandler Completed;
        public static void SetTarget(DoubleAnimationUsingKeyFrames element, DependencyObject value) => element.Target = value;
        public static void SetTargetProperty(DoubleAnimationUsingKeyFrames element, PropertyPath path) => element.Path = path;

        //没有时钟：直接取最后一帧的值
        public void Begin()
        {
            foreach (var animation in Children)
            {
                animation.Target.GetType().GetProperty(animation.Path.Name).SetValue(animation.Target, animation.KeyFrames.Last().Value);
            }
            // Completed fires before Begin returns, unlike Silverlight, where it fires after the
            // animation has run.
            Completed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationContext { public readonly Dictionary<string, string> QueryString = []; }
    public class NavigationEventArgs : EventArgs { }
}
