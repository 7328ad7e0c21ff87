// Stand-in for Xamarin.Forms: pages (Page, ContentPage, NavigationPage, Shell), INavigation and the host window that shows them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public interface INavigation
    {
        IReadOnlyList<Page> NavigationStack { get; }
        Task PushAsync(Page page);
        Task<Page> PopAsync();
        void RemovePage(Page page);
    }

    // The terminal's window: a page shown gets Appearing, then is laid out at the screen size.
    internal static class Host
    {
        public static readonly Rectangle Screen = new Rectangle(0, 0, 1280, 800);

        public static void Show(Page page)
        {
            page.SendAppearing();
            LayOut(page);
        }

        // As on the device, a page shown is laid out anew once the UI thread is free (after the tap that showed it).
        public static void LayOut(Page page)
        {
            var context = SynchronizationContext.Current;
            if (context == null)
            {
                page.LayoutAnew(Screen);
            }
            else
            {
                context.Post(state => page.LayoutAnew(Screen), null);
            }
        }

        public static void Hide(Page page)
        {
            page.SendDisappearing();
        }
    }

    public class Page : VisualElement
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title", typeof(string), typeof(Page), null);

        private bool hasAppeared;

        public event EventHandler Appearing;

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }

        protected virtual void OnAppearing()
        {
        }

        protected virtual void OnDisappearing()
        {
        }

        protected virtual bool OnBackButtonPressed()
        {
            return false;
        }

        public bool SendBackButtonPressed()
        {
            return OnBackButtonPressed();
        }

        public void SendAppearing()
        {
            if (hasAppeared)
            {
                return;
            }
            hasAppeared = true;
            OnAppearing();
            Appearing?.Invoke(this, EventArgs.Empty);
        }

        public void SendDisappearing()
        {
            if (!hasAppeared)
            {
                return;
            }
            hasAppeared = false;
            // Unlike Xamarin.Forms, which also raises a Disappearing event at this point, this
            // stub has no Disappearing event, so only the OnDisappearing override runs.
            OnDisappearing();
        }

        internal override void ArrangeChildren(double width, double height)
        {
            LayoutChildren(0, 0, width, height);
        }

        protected virtual void LayoutChildren(double x, double y, double width, double height)
        {
            foreach (var child in LogicalChildren.OfType<VisualElement>())
            {
                Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(child, new Rectangle(x, y, width, height));
            }
        }
    }

    [ContentProperty("Content")]
    public class ContentPage : Page
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create("Content", typeof(View), typeof(ContentPage), null,
            propertyChanged: (b, o, n) =>
            {
                var self = (ContentPage)b;
                self.RemoveLogicalChild(o as Element);
                self.AddLogicalChild(n as Element);
            });

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
    }

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(Page page)
        {
            Page = page;
        }

        public Page Page { get; }
    }

    public class NavigationPage : Page
    {
        /// <summary>
        /// Nothing in this stub reads this value, so a page shows the same either way; in
        /// Xamarin.Forms, false hides the navigation bar.
        /// </summary>
        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.CreateAttached("HasNavigationBar", typeof(bool), typeof(NavigationPage), true);

        internal static readonly INavigation Unavailable = new NoNavigation();

        private readonly List<Page> stack = new List<Page>();

        public NavigationPage()
        {
            PageNavigation = new StackNavigation(this);
        }

        public static void SetHasNavigationBar(BindableObject page, bool value) => page.SetValue(HasNavigationBarProperty, value);

        internal INavigation PageNavigation { get; }

        public event EventHandler<NavigationEventArgs> Popped;

        public Page CurrentPage => stack.Count > 0 ? stack[stack.Count - 1] : null;

        protected override void OnAppearing()
        {
            CurrentPage?.SendAppearing();
        }

        protected override void OnDisappearing()
        {
            CurrentPage?.SendDisappearing();
        }

        protected override bool OnBackButtonPressed()
        {
            if (CurrentPage != null && CurrentPage.SendBackButtonPressed())
            {
                return true;
            }
            if (stack.Count > 1)
            {
                PageNavigation.PopAsync();
                return true;
            }
            return false;
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            CurrentPage?.Layout(new Rectangle(x, y, width, height));
        }

        private sealed class StackNavigation : INavigation
        {
            private readonly NavigationPage owner;

            public StackNavigation(NavigationPage owner)
            {
                this.owner = owner;
            }

            public IReadOnlyList<Page> NavigationStack => owner.stack.ToList();

            public Task PushAsync(Page page)
            {
                if (page == null)
                {
                    throw new ArgumentNullException(nameof(page));
                }
                if (owner.stack.Contains(page))
                {
                    throw new InvalidOperationException("Page must not already be in the navigation stack");
                }
                var previous = owner.CurrentPage;
                owner.stack.Add(page);
                owner.AddLogicalChild(page);
                if (previous != null)
                {
                    Host.Hide(previous);
                }
                Host.Show(page);
                return Task.CompletedTask;
            }

            public Task<Page> PopAsync()
            {
                if (owner.stack.Count <= 1)
                {
                    return Task.FromResult<Page>(null);
                }
                var page = owner.CurrentPage;
                RemoveCurrent();
                owner.Popped?.Invoke(owner, new NavigationEventArgs(page));
                return Task.FromResult(page);
            }

            private void RemoveCurrent()
            {
                var page = owner.CurrentPage;
                owner.stack.RemoveAt(owner.stack.Count - 1);
                Host.Hide(page);
                owner.RemoveLogicalChild(page);
                if (owner.CurrentPage != null)
                {
                    Host.Show(owner.CurrentPage);
                }
            }

            // Removing the current page pops it (the page under it appears again).
            public void RemovePage(Page page)
            {
                int index = owner.stack.IndexOf(page);
                if (index < 0)
                {
                    throw new ArgumentException("Page to remove must be contained on this Navigation Page", nameof(page));
                }
                // When the page to remove is the only one in the stack, this empties the stack.
                // Xamarin.Forms instead throws InvalidOperationException when asked to remove the
                // root page while it is also the current page.
                if (index == owner.stack.Count - 1)
                {
                    RemoveCurrent();
                    return;
                }
                owner.stack.RemoveAt(index);
                owner.RemoveLogicalChild(page);
            }
        }

        private sealed class NoNavigation : INavigation
        {
            private static Exception Fail()
            {
                return new InvalidOperationException("No NavigationPage holds this element and Application.Current.MainPage is not a NavigationPage");
            }

            public IReadOnlyList<Page> NavigationStack => new Page[0];
            public Task PushAsync(Page page) => throw Fail();
            public Task<Page> PopAsync() => throw Fail();
            public void RemovePage(Page page) => throw Fail();
        }
    }

    public class Shell : Page
    {
        /// <summary>
        /// Nothing in this stub reads these two values. In Xamarin.Forms, Shell uses them to show
        /// or hide its navigation bar and tab bar.
        /// </summary>
        public static readonly BindableProperty NavBarIsVisibleProperty = BindableProperty.CreateAttached("NavBarIsVisible", typeof(bool), typeof(Shell), true);
        public static readonly BindableProperty TabBarIsVisibleProperty = BindableProperty.CreateAttached("TabBarIsVisible", typeof(bool), typeof(Shell), true);
    }
}
