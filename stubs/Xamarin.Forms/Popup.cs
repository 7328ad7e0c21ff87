// Stand-in for Rg.Plugins.Popup (PopupPage, PopupNavigation, PushPopupAsync, ScaleAnimation) and Xamarin.CommunityToolkit.Extensions (namespace placeholder).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions { Center }
}

namespace Rg.Plugins.Popup.Interfaces.Animations
{
    public interface IPopupAnimation
    {
    }
}

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAllAsync(bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Pages
{
    using Rg.Plugins.Popup.Interfaces.Animations;

    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty AnimationProperty = BindableProperty.Create("Animation", typeof(IPopupAnimation), typeof(PopupPage), null);

        public IPopupAnimation Animation { get => (IPopupAnimation)GetValue(AnimationProperty); set => SetValue(AnimationProperty, value); }

        protected virtual bool OnBackgroundClicked()
        {
            // Fixed to true in this stub. In Rg.Plugins.Popup this method returns
            // CloseWhenBackgroundIsClicked, a property this stub does not have.
            return true;
        }

        // A tap outside the pop-up: closes it when OnBackgroundClicked says so.
        public bool SendBackgroundClicked()
        {
            if (OnBackgroundClicked() && PopupNavigation.Instance.PopupStack.Contains(this))
            {
                PopupNavigation.Instance.RemovePageAsync(this);
                return true;
            }
            return false;
        }
    }
}

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        private static readonly IPopupNavigation instance = new PopupNavigationImpl();

        public static IPopupNavigation Instance => instance;

        // The pop-ups shown over the host's window; a pushed pop-up appears and is laid out at the screen size.
        private sealed class PopupNavigationImpl : IPopupNavigation
        {
            private readonly List<PopupPage> stack = new List<PopupPage>();

            public IReadOnlyList<PopupPage> PopupStack => stack.ToArray();

            /// <summary>
            /// The animate argument is ignored and the task completes at once. Rg.Plugins.Popup
            /// plays the page's Animation before it completes.
            /// </summary>
            public Task PushAsync(PopupPage page, bool animate = true)
            {
                if (page == null)
                {
                    throw new ArgumentNullException(nameof(page));
                }
                if (stack.Contains(page))
                {
                    throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
                }
                stack.Add(page);
                if (page.Parent == null)
                {
                    page.Parent = Application.Current;
                }
                page.SendAppearing();
                Host.LayOut(page);
                return Task.CompletedTask;
            }

            public async Task PopAllAsync(bool animate = true)
            {
                while (stack.Count > 0)
                {
                    await RemovePageAsync(stack[stack.Count - 1], animate);
                }
            }

            public Task RemovePageAsync(PopupPage page, bool animate = true)
            {
                if (page == null)
                {
                    throw new ArgumentNullException(nameof(page));
                }
                if (!stack.Remove(page))
                {
                    throw new InvalidOperationException("The page has not been pushed yet or has been removed already");
                }
                page.SendDisappearing();
                if (ReferenceEquals(page.Parent, Application.Current))
                {
                    page.Parent = null;
                }
                return Task.CompletedTask;
            }
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtensions
    {
        public static Task PushPopupAsync(this INavigation sender, PopupPage page, bool animate = true)
        {
            return PopupNavigation.Instance.PushAsync(page, animate);
        }
    }
}

namespace Rg.Plugins.Popup.Animations
{
    using Rg.Plugins.Popup.Enums;
    using Rg.Plugins.Popup.Interfaces.Animations;

    // No drawing here: the animation only holds its settings.
    public class ScaleAnimation : IPopupAnimation
    {
        public uint DurationIn { get; set; }
        public uint DurationOut { get; set; }
        public Easing EasingIn { get; set; }
        public Easing EasingOut { get; set; }
        public bool HasBackgroundAnimation { get; set; }
        public MoveAnimationOptions PositionIn { get; set; }
        public MoveAnimationOptions PositionOut { get; set; }
        public double ScaleIn { get; set; }
        public double ScaleOut { get; set; }
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    // Only the namespace is used by the app.
    public static class NavigationExtensions
    {
    }
}
