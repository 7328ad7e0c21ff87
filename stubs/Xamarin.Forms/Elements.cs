// Stand-in for Xamarin.Forms: the element tree (Element, VisualElement, View), resources, styles, name scopes, templates, gestures and Application.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public abstract class Element : BindableObject
    {
        private Element parent;
        private string styleId;
        private readonly List<Element> logicalChildren = new List<Element>();
        private List<Style> appliedStyles = new List<Style>();

        public Element Parent
        {
            get { return parent; }
            set
            {
                if (ReferenceEquals(parent, value))
                {
                    return;
                }
                parent = value;
                SetInheritedBindingContext(parent?.BindingContext);
                ReapplyStylesDeep();
                OnPropertyChanged();
            }
        }

        public string StyleId
        {
            get { return styleId; }
            set
            {
                if (styleId == value)
                {
                    return;
                }
                styleId = value;
                OnPropertyChanged();
            }
        }

        public IReadOnlyList<Element> LogicalChildren => logicalChildren;

        internal void AddLogicalChild(Element child)
        {
            if (child == null)
            {
                return;
            }
            if (!logicalChildren.Contains(child))
            {
                logicalChildren.Add(child);
            }
            child.Parent = this;
        }

        internal void RemoveLogicalChild(Element child)
        {
            if (child == null || !logicalChildren.Remove(child))
            {
                return;
            }
            if (ReferenceEquals(child.Parent, this))
            {
                child.Parent = null;
            }
        }

        internal override void PropagateBindingContext()
        {
            var context = BindingContext;
            foreach (var child in logicalChildren.ToArray())
            {
                child.SetInheritedBindingContext(context);
            }
        }

        public object FindByName(string name)
        {
            for (Element element = this; element != null; element = element.Parent)
            {
                var scope = NameScope.GetNameScope(element);
                if (scope != null)
                {
                    return scope.FindByName(name);
                }
            }
            return null;
        }

        // Resources of this element and its ancestors, then of the application.
        internal bool TryGetResource(string key, out object value)
        {
            for (Element element = this; element != null; element = element.Parent)
            {
                var resources = element.OwnResources;
                if (resources != null && resources.TryGetValue(key, out value))
                {
                    return true;
                }
            }
            var application = Application.Current;
            if (application != null && application.OwnResources != null && application.OwnResources.TryGetValue(key, out value))
            {
                return true;
            }
            value = null;
            return false;
        }

        internal virtual ResourceDictionary OwnResources => null;

        internal virtual Style ExplicitStyle => null;

        internal virtual IList<string> StyleClasses => null;

        private List<Style> FindClassStyles(string styleClass)
        {
            var found = new List<Style>();
            for (Element element = this; element != null && found.Count == 0; element = element.Parent)
            {
                element.OwnResources?.CollectClassStyles(styleClass, found);
            }
            if (found.Count == 0)
            {
                Application.Current?.OwnResources?.CollectClassStyles(styleClass, found);
            }
            return found;
        }

        // Class styles, then the explicit Style (later ones win); values set locally are kept.
        internal void ReapplyStyles()
        {
            // Only class styles and the explicit Style are gathered here. Implicit styles keyed by
            // the element's type are never applied, unlike in Xamarin.Forms.
            var styles = new List<Style>();
            var classes = StyleClasses;
            if (classes != null)
            {
                foreach (var styleClass in classes)
                {
                    styles.AddRange(FindClassStyles(styleClass).Where(s => s.CanBeAppliedTo(GetType())));
                }
            }
            if (ExplicitStyle != null)
            {
                styles.Add(ExplicitStyle);
            }
            if (styles.SequenceEqual(appliedStyles))
            {
                return;
            }
            foreach (var style in appliedStyles)
            {
                style.Unapply(this);
            }
            appliedStyles = styles;
            foreach (var style in styles)
            {
                style.Apply(this);
            }
        }

        internal void ReapplyStylesDeep()
        {
            ReapplyStyles();
            foreach (var child in logicalChildren.ToArray())
            {
                child.ReapplyStylesDeep();
            }
        }
    }

    public abstract class NavigableElement : Element
    {
        public static readonly BindableProperty StyleProperty = BindableProperty.Create("Style", typeof(Style), typeof(NavigableElement), null,
            propertyChanged: (b, o, n) => ((Element)b).ReapplyStyles());

        private IList<string> styleClass;

        public Style Style { get => (Style)GetValue(StyleProperty); set => SetValue(StyleProperty, value); }

        public IList<string> StyleClass
        {
            get { return styleClass; }
            set
            {
                styleClass = value;
                ReapplyStyles();
            }
        }

        internal override Style ExplicitStyle => Style;

        internal override IList<string> StyleClasses => styleClass;

        // The navigation of the NavigationPage holding this element, else the host's main NavigationPage.
        public INavigation Navigation
        {
            get
            {
                for (Element element = this; element != null; element = element.Parent)
                {
                    if (element is NavigationPage navigationPage)
                    {
                        return navigationPage.PageNavigation;
                    }
                }
                if (Application.Current?.MainPage is NavigationPage main)
                {
                    return main.PageNavigation;
                }
                return NavigationPage.Unavailable;
            }
        }
    }

    public struct SizeRequest
    {
        public SizeRequest(Size request)
        {
            Request = request;
        }

        public Size Request { get; set; }
    }

    public class VisualElement : NavigableElement
    {
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create("BackgroundColor", typeof(Color), typeof(VisualElement), Color.Default);
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create("IsVisible", typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create("IsEnabled", typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty OpacityProperty = BindableProperty.Create("Opacity", typeof(double), typeof(VisualElement), 1.0);
        public static readonly BindableProperty WidthRequestProperty = BindableProperty.Create("WidthRequest", typeof(double), typeof(VisualElement), -1.0);
        public static readonly BindableProperty HeightRequestProperty = BindableProperty.Create("HeightRequest", typeof(double), typeof(VisualElement), -1.0);
        public static readonly BindableProperty VisualProperty = BindableProperty.Create("Visual", typeof(IVisual), typeof(VisualElement), VisualMarker.Default);

        private ResourceDictionary resources;
        private Rectangle bounds;

        public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }
        public bool IsVisible { get => (bool)GetValue(IsVisibleProperty); set => SetValue(IsVisibleProperty, value); }
        public bool IsEnabled { get => (bool)GetValue(IsEnabledProperty); set => SetValue(IsEnabledProperty, value); }
        public double Opacity { get => (double)GetValue(OpacityProperty); set => SetValue(OpacityProperty, value); }
        public double WidthRequest { get => (double)GetValue(WidthRequestProperty); set => SetValue(WidthRequestProperty, value); }
        public double HeightRequest { get => (double)GetValue(HeightRequestProperty); set => SetValue(HeightRequestProperty, value); }
        public IVisual Visual { get => (IVisual)GetValue(VisualProperty); set => SetValue(VisualProperty, value); }

        public ResourceDictionary Resources
        {
            get { return resources ?? (resources = new ResourceDictionary()); }
            set
            {
                resources = value;
                OnPropertyChanged();
                ReapplyStylesDeep();
            }
        }

        internal override ResourceDictionary OwnResources => resources;

        public double X => bounds.X;
        public double Y => bounds.Y;
        public double Width => bounds.Width;
        public double Height => bounds.Height;
        public Rectangle Bounds => bounds;

        // Places the element in its parent's coordinates; a new size calls OnSizeAllocated, which lays out the children.
        public void Layout(Rectangle bounds)
        {
            var old = this.bounds;
            this.bounds = bounds;
            if (old.X != bounds.X)
            {
                OnPropertyChanged(nameof(X));
            }
            if (old.Y != bounds.Y)
            {
                OnPropertyChanged(nameof(Y));
            }
            if (old.Width != bounds.Width || old.Height != bounds.Height)
            {
                if (old.Width != bounds.Width)
                {
                    OnPropertyChanged(nameof(Width));
                }
                if (old.Height != bounds.Height)
                {
                    OnPropertyChanged(nameof(Height));
                }
                OnSizeAllocated(bounds.Width, bounds.Height);
            }
            else
            {
                ArrangeChildren(bounds.Width, bounds.Height);
            }
        }

        internal void LayoutAnew(Rectangle bounds)
        {
            this.bounds = default(Rectangle);
            Layout(bounds);
        }

        protected virtual void OnSizeAllocated(double width, double height)
        {
            ArrangeChildren(width, height);
        }

        internal virtual void ArrangeChildren(double width, double height)
        {
        }

        public SizeRequest Measure(double widthConstraint, double heightConstraint)
        {
            var size = OnMeasure(widthConstraint, heightConstraint).Request;
            if (WidthRequest >= 0)
            {
                size.Width = WidthRequest;
            }
            if (HeightRequest >= 0)
            {
                size.Height = HeightRequest;
            }
            return new SizeRequest(size);
        }

        protected virtual SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            // In this stub the default measure is always a zero size, while Xamarin.Forms asks the
            // platform renderer for the native size.
            return new SizeRequest(new Size(0, 0));
        }
    }

    public class View : VisualElement
    {
        public static readonly BindableProperty MarginProperty = BindableProperty.Create("Margin", typeof(Thickness), typeof(View), default(Thickness));
        public static readonly BindableProperty HorizontalOptionsProperty = BindableProperty.Create("HorizontalOptions", typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);
        public static readonly BindableProperty VerticalOptionsProperty = BindableProperty.Create("VerticalOptions", typeof(LayoutOptions), typeof(View), LayoutOptions.Fill);

        private readonly ObservableCollection<IGestureRecognizer> gestureRecognizers = new ObservableCollection<IGestureRecognizer>();

        public View()
        {
            gestureRecognizers.CollectionChanged += (s, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    foreach (var item in LogicalChildren.OfType<GestureRecognizer>().ToArray())
                    {
                        RemoveLogicalChild(item);
                    }
                }
                if (e.OldItems != null)
                {
                    foreach (var item in e.OldItems.OfType<Element>())
                    {
                        RemoveLogicalChild(item);
                    }
                }
                if (e.NewItems != null)
                {
                    foreach (var item in e.NewItems.OfType<Element>())
                    {
                        AddLogicalChild(item);
                    }
                }
            };
        }

        public Thickness Margin { get => (Thickness)GetValue(MarginProperty); set => SetValue(MarginProperty, value); }
        public LayoutOptions HorizontalOptions { get => (LayoutOptions)GetValue(HorizontalOptionsProperty); set => SetValue(HorizontalOptionsProperty, value); }
        public LayoutOptions VerticalOptions { get => (LayoutOptions)GetValue(VerticalOptionsProperty); set => SetValue(VerticalOptionsProperty, value); }

        public IList<IGestureRecognizer> GestureRecognizers => gestureRecognizers;
    }

    public class ResourceDictionary : IEnumerable<KeyValuePair<string, object>>
    {
        internal const string StyleClassPrefix = "Xamarin.Forms.StyleClass.";
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly ObservableCollection<ResourceDictionary> mergedDictionaries = new ObservableCollection<ResourceDictionary>();

        public ICollection<ResourceDictionary> MergedDictionaries => mergedDictionaries;

        /// <summary>
        /// This indexer is read-only in this stub, while the Xamarin.Forms indexer also has a
        /// setter.
        /// </summary>
        public object this[string index]
        {
            get
            {
                if (TryGetValue(index, out object value))
                {
                    return value;
                }
                throw new KeyNotFoundException("The resource '" + index + "' is not present in the dictionary.");
            }
        }

        public void Add(string key, object value)
        {
            if (values.ContainsKey(key))
            {
                throw new ArgumentException("A resource with the key '" + key + "' is already present in the ResourceDictionary.");
            }
            values.Add(key, value);
        }

        // Un-keyed styles: a class style joins the list of its class.
        public void Add(Style style)
        {
            // A style with no Class is added to the class list for an empty class name, not stored
            // as an implicit style under its target type's full name as Xamarin.Forms does.
            var key = StyleClassPrefix + style.Class;
            if (!values.TryGetValue(key, out object list))
            {
                values[key] = list = new List<Style>();
            }
            ((List<Style>)list).Add(style);
        }

        public bool TryGetValue(string key, out object value)
        {
            if (values.TryGetValue(key, out value))
            {
                return true;
            }
            for (int i = mergedDictionaries.Count - 1; i >= 0; i--)
            {
                if (mergedDictionaries[i] != null && mergedDictionaries[i].TryGetValue(key, out value))
                {
                    return true;
                }
            }
            value = null;
            return false;
        }

        internal void CollectClassStyles(string styleClass, List<Style> found)
        {
            foreach (var merged in mergedDictionaries)
            {
                merged?.CollectClassStyles(styleClass, found);
            }
            if (values.TryGetValue(StyleClassPrefix + styleClass, out object list))
            {
                found.AddRange((List<Style>)list);
            }
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [ContentProperty("Setters")]
    public sealed class Style
    {
        /// <summary>
        /// In this stub TargetType is settable and may be null, and a null target matches every
        /// type. Xamarin.Forms takes the target type in the Style constructor and throws on null.
        /// </summary>
        public Type TargetType { get; set; }
        public string Class { get; set; }
        public bool ApplyToDerivedTypes { get; set; }
        public IList<Setter> Setters { get; } = new List<Setter>();

        internal bool CanBeAppliedTo(Type type)
        {
            if (TargetType == null || TargetType == type)
            {
                return true;
            }
            return ApplyToDerivedTypes && TargetType.IsAssignableFrom(type);
        }

        internal void Apply(BindableObject target)
        {
            foreach (var setter in Setters)
            {
                setter.Apply(target);
            }
        }

        internal void Unapply(BindableObject target)
        {
            foreach (var setter in Setters)
            {
                setter.Unapply(target);
            }
        }
    }

    public sealed class Setter
    {
        public BindableProperty Property { get; set; }
        public object Value { get; set; }

        internal void Apply(BindableObject target)
        {
            if (Property == null)
            {
                return;
            }
            target.SetValueCore(Property, Value, ValueSource.Style);
        }

        internal void Unapply(BindableObject target)
        {
            if (Property != null && target.GetValueSource(Property) == ValueSource.Style)
            {
                target.ClearValue(Property);
            }
        }
    }

    public class DataTemplate
    {
        public DataTemplate()
        {
        }

        public DataTemplate(Func<object> loadTemplate)
        {
            LoadTemplate = loadTemplate ?? throw new ArgumentNullException(nameof(loadTemplate));
        }

        public Func<object> LoadTemplate { get; set; }

        public object CreateContent()
        {
            if (LoadTemplate == null)
            {
                throw new InvalidOperationException("LoadTemplate should not be null");
            }
            if (this is DataTemplateSelector)
            {
                throw new InvalidOperationException("Cannot call CreateContent directly on a DataTemplateSelector");
            }
            return LoadTemplate();
        }
    }

    public abstract class DataTemplateSelector : DataTemplate
    {
        public DataTemplate SelectTemplate(object item, BindableObject container)
        {
            var template = OnSelectTemplate(item, container);
            if (template is DataTemplateSelector)
            {
                throw new NotSupportedException("DataTemplateSelector.OnSelectTemplate must not return another DataTemplateSelector");
            }
            return template;
        }

        protected abstract DataTemplate OnSelectTemplate(object item, BindableObject container);
    }

    public interface IGestureRecognizer : System.ComponentModel.INotifyPropertyChanged
    {
    }

    public class GestureRecognizer : Element, IGestureRecognizer
    {
    }

    public sealed class TapGestureRecognizer : GestureRecognizer
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(TapGestureRecognizer), null);

        public event EventHandler Tapped;

        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }

        // What the platform does on a tap: the command (if it can execute), then the Tapped event with the view as sender.
        public void SendTapped(View sender)
        {
            // In this stub the command receives null in both CanExecute and Execute, and Tapped
            // gets EventArgs.Empty. Xamarin.Forms passes CommandParameter to the command and a
            // TappedEventArgs carrying it to Tapped.
            var command = Command;
            if (command != null && command.CanExecute(null))
            {
                command.Execute(null);
            }
            Tapped?.Invoke(sender, EventArgs.Empty);
        }
    }

    public class Application : Element
    {
        private static Application current;
        private ResourceDictionary resources;
        private Page mainPage;

        public Application()
        {
            current = this;
        }

        public static Application Current { get => current; set => current = value; }

        public ResourceDictionary Resources
        {
            get { return resources ?? (resources = new ResourceDictionary()); }
            set
            {
                resources = value;
                OnPropertyChanged();
            }
        }

        internal override ResourceDictionary OwnResources => resources;

        // The host's window: setting it shows the page (Appearing, then a layout at the screen size).
        public Page MainPage
        {
            get { return mainPage; }
            set
            {
                if (ReferenceEquals(mainPage, value))
                {
                    return;
                }
                var old = mainPage;
                if (old != null)
                {
                    Host.Hide(old);
                    RemoveLogicalChild(old);
                }
                mainPage = value;
                if (value != null)
                {
                    AddLogicalChild(value);
                    Host.Show(value);
                }
                OnPropertyChanged();
            }
        }
    }
}

namespace Xamarin.Forms.Internals
{
    public interface INameScope
    {
        object FindByName(string name);
        void RegisterName(string name, object scopedElement);
    }

    public class NameScope : INameScope
    {
        public static readonly BindableProperty NameScopeProperty = BindableProperty.CreateAttached("NameScope", typeof(INameScope), typeof(NameScope), null);

        private readonly Dictionary<string, object> names = new Dictionary<string, object>();

        public object FindByName(string name)
        {
            return name != null && names.TryGetValue(name, out object value) ? value : null;
        }

        public void RegisterName(string name, object scopedElement)
        {
            if (names.ContainsKey(name))
            {
                throw new ArgumentException("An element with the name \"" + name + "\" already exists in this NameScope");
            }
            names[name] = scopedElement;
        }

        public static INameScope GetNameScope(BindableObject bindable)
        {
            return (INameScope)bindable.GetValue(NameScopeProperty);
        }

        public static void SetNameScope(BindableObject bindable, INameScope value)
        {
            bindable.SetValue(NameScopeProperty, value);
        }
    }
}

namespace Xamarin.Forms
{
    public static class NameScopeExtensions
    {
        public static T FindByName<T>(this Element element, string name)
        {
            var found = element.FindByName(name);
            return found is T typed ? typed : default(T);
        }
    }
}
