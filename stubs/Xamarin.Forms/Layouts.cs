// Stand-in for Xamarin.Forms: layouts (Layout, Layout<T>, Grid, StackLayout, ContentView, Frame) and a simple layout pass.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace Xamarin.Forms
{
    public abstract class Layout : View
    {
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create("Padding", typeof(Thickness), typeof(Layout), default(Thickness));

        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }

        internal override void ArrangeChildren(double width, double height)
        {
            var padding = Padding;
            LayoutChildren(padding.Left, padding.Top, Math.Max(0, width - padding.HorizontalThickness), Math.Max(0, height - padding.VerticalThickness));
        }

        protected abstract void LayoutChildren(double x, double y, double width, double height);

        // Places a child in a region: Fill takes it all, other alignments use the measured size; margins are kept.
        public static void LayoutChildIntoBoundingRegion(VisualElement child, Rectangle region)
        {
            var view = child as View;
            var margin = view?.Margin ?? default(Thickness);
            var available = new Rectangle(region.X + margin.Left, region.Y + margin.Top,
                Math.Max(0, region.Width - margin.HorizontalThickness), Math.Max(0, region.Height - margin.VerticalThickness));
            if (view == null)
            {
                child.Layout(available);
                return;
            }
            var horizontal = view.HorizontalOptions.Alignment;
            var vertical = view.VerticalOptions.Alignment;
            var size = horizontal == LayoutAlignment.Fill && vertical == LayoutAlignment.Fill ? available.Size : view.Measure(available.Width, available.Height).Request;
            double width = horizontal == LayoutAlignment.Fill ? available.Width : Math.Min(size.Width, available.Width);
            double height = vertical == LayoutAlignment.Fill ? available.Height : Math.Min(size.Height, available.Height);
            double x = available.X + Offset(horizontal, available.Width - width);
            double y = available.Y + Offset(vertical, available.Height - height);
            child.Layout(new Rectangle(x, y, width, height));
        }

        private static double Offset(LayoutAlignment alignment, double free)
        {
            return alignment == LayoutAlignment.Center ? free / 2 : alignment == LayoutAlignment.End ? free : 0;
        }

        internal static Size MeasureWithMargin(View view, double width, double height)
        {
            var margin = view.Margin;
            var size = view.Measure(Math.Max(0, width - margin.HorizontalThickness), Math.Max(0, height - margin.VerticalThickness)).Request;
            return new Size(size.Width + margin.HorizontalThickness, size.Height + margin.VerticalThickness);
        }
    }

    [ContentProperty("Children")]
    public abstract class Layout<T> : Layout where T : View
    {
        private readonly ObservableCollection<T> children = new ObservableCollection<T>();

        protected Layout()
        {
            children.CollectionChanged += (s, e) =>
            {
                if (e.OldItems != null)
                {
                    foreach (T item in e.OldItems)
                    {
                        RemoveLogicalChild(item);
                    }
                }
                if (e.NewItems != null)
                {
                    foreach (T item in e.NewItems)
                    {
                        AddLogicalChild(item);
                    }
                }
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                {
                    foreach (var item in LogicalChildren.OfType<T>().ToArray())
                    {
                        RemoveLogicalChild(item);
                    }
                }
            };
        }

        public IList<T> Children => children;

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            double width = 0, height = 0;
            foreach (var child in children.Where(c => c.IsVisible))
            {
                var size = MeasureWithMargin(child, widthConstraint, heightConstraint);
                width = Math.Max(width, size.Width);
                height = Math.Max(height, size.Height);
            }
            return new SizeRequest(new Size(width + Padding.HorizontalThickness, height + Padding.VerticalThickness));
        }
    }

    public sealed class RowDefinition : BindableObject
    {
        public static readonly BindableProperty HeightProperty = BindableProperty.Create("Height", typeof(GridLength), typeof(RowDefinition), GridLength.Star);

        public GridLength Height { get => (GridLength)GetValue(HeightProperty); set => SetValue(HeightProperty, value); }
    }

    public sealed class ColumnDefinition : BindableObject
    {
        public static readonly BindableProperty WidthProperty = BindableProperty.Create("Width", typeof(GridLength), typeof(ColumnDefinition), GridLength.Star);

        public GridLength Width { get => (GridLength)GetValue(WidthProperty); set => SetValue(WidthProperty, value); }
    }

    public sealed class RowDefinitionCollection : ObservableCollection<RowDefinition>
    {
    }

    public sealed class ColumnDefinitionCollection : ObservableCollection<ColumnDefinition>
    {
    }

    public class RowDefinitionCollectionTypeConverter
    {
        public object ConvertFromInvariantString(string value)
        {
            var collection = new RowDefinitionCollection();
            foreach (var length in GridLengths(value))
            {
                collection.Add(new RowDefinition { Height = length });
            }
            return collection;
        }

        internal static IEnumerable<GridLength> GridLengths(string value)
        {
            return (value ?? "").Split(',').Select(p => p.Trim()).Where(p => p.Length > 0).Select(GridLength.Parse).ToList();
        }
    }

    public class ColumnDefinitionCollectionTypeConverter
    {
        public object ConvertFromInvariantString(string value)
        {
            var collection = new ColumnDefinitionCollection();
            foreach (var length in RowDefinitionCollectionTypeConverter.GridLengths(value))
            {
                collection.Add(new ColumnDefinition { Width = length });
            }
            return collection;
        }
    }

    public class Grid : Layout<View>
    {
        public static readonly BindableProperty RowProperty = BindableProperty.CreateAttached("Row", typeof(int), typeof(Grid), 0);
        public static readonly BindableProperty ColumnProperty = BindableProperty.CreateAttached("Column", typeof(int), typeof(Grid), 0);
        public static readonly BindableProperty RowSpanProperty = BindableProperty.CreateAttached("RowSpan", typeof(int), typeof(Grid), 1);
        public static readonly BindableProperty ColumnSpanProperty = BindableProperty.CreateAttached("ColumnSpan", typeof(int), typeof(Grid), 1);
        public static readonly BindableProperty RowSpacingProperty = BindableProperty.Create("RowSpacing", typeof(double), typeof(Grid), 6.0);
        public static readonly BindableProperty ColumnSpacingProperty = BindableProperty.Create("ColumnSpacing", typeof(double), typeof(Grid), 6.0);
        public static readonly BindableProperty RowDefinitionsProperty = BindableProperty.Create("RowDefinitions", typeof(RowDefinitionCollection), typeof(Grid), null,
            defaultValueCreator: b => new RowDefinitionCollection());
        public static readonly BindableProperty ColumnDefinitionsProperty = BindableProperty.Create("ColumnDefinitions", typeof(ColumnDefinitionCollection), typeof(Grid), null,
            defaultValueCreator: b => new ColumnDefinitionCollection());

        public static int GetRow(BindableObject bindable) => (int)bindable.GetValue(RowProperty);
        public static void SetRow(BindableObject bindable, int value) => bindable.SetValue(RowProperty, value);
        public static int GetColumn(BindableObject bindable) => (int)bindable.GetValue(ColumnProperty);
        public static void SetColumn(BindableObject bindable, int value) => bindable.SetValue(ColumnProperty, value);
        public static int GetRowSpan(BindableObject bindable) => (int)bindable.GetValue(RowSpanProperty);
        public static void SetRowSpan(BindableObject bindable, int value) => bindable.SetValue(RowSpanProperty, value);
        public static int GetColumnSpan(BindableObject bindable) => (int)bindable.GetValue(ColumnSpanProperty);
        public static void SetColumnSpan(BindableObject bindable, int value) => bindable.SetValue(ColumnSpanProperty, value);

        public double RowSpacing { get => (double)GetValue(RowSpacingProperty); set => SetValue(RowSpacingProperty, value); }
        public double ColumnSpacing { get => (double)GetValue(ColumnSpacingProperty); set => SetValue(ColumnSpacingProperty, value); }
        public RowDefinitionCollection RowDefinitions { get => (RowDefinitionCollection)GetValue(RowDefinitionsProperty); set => SetValue(RowDefinitionsProperty, value); }
        public ColumnDefinitionCollection ColumnDefinitions { get => (ColumnDefinitionCollection)GetValue(ColumnDefinitionsProperty); set => SetValue(ColumnDefinitionsProperty, value); }

        // Sizes of the tracks: absolute values, auto = largest single-span child, stars share what is left.
        private double[] Tracks(IList<GridLength> lengths, double available, double spacing, bool rows, double otherExtent)
        {
            if (lengths.Count == 0)
            {
                lengths = new[] { GridLength.Star };
            }
            var sizes = new double[lengths.Count];
            double used = spacing * (lengths.Count - 1);
            double stars = 0;
            for (int i = 0; i < lengths.Count; i++)
            {
                var length = lengths[i];
                if (length.IsAbsolute)
                {
                    sizes[i] = length.Value;
                }
                else if (length.IsAuto)
                {
                    foreach (var child in Children.Where(c => c.IsVisible))
                    {
                        int index = Math.Min(rows ? GetRow(child) : GetColumn(child), lengths.Count - 1);
                        int span = rows ? GetRowSpan(child) : GetColumnSpan(child);
                        if (index == i && span == 1)
                        {
                            var size = MeasureWithMargin(child, rows ? otherExtent : double.PositiveInfinity, rows ? double.PositiveInfinity : otherExtent);
                            sizes[i] = Math.Max(sizes[i], rows ? size.Height : size.Width);
                        }
                    }
                }
                else
                {
                    stars += length.Value;
                    continue;
                }
                used += sizes[i];
            }
            double unit = stars > 0 && !double.IsInfinity(available) ? Math.Max(0, available - used) / stars : 0;
            for (int i = 0; i < lengths.Count; i++)
            {
                if (lengths[i].IsStar)
                {
                    sizes[i] = lengths[i].Value * unit;
                }
            }
            return sizes;
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            var columns = Tracks(ColumnDefinitions.Select(c => c.Width).ToList(), width, ColumnSpacing, false, height);
            var rows = Tracks(RowDefinitions.Select(r => r.Height).ToList(), height, RowSpacing, true, width);
            foreach (var child in Children.ToArray())
            {
                int column = Math.Min(Math.Max(0, GetColumn(child)), columns.Length - 1);
                int row = Math.Min(Math.Max(0, GetRow(child)), rows.Length - 1);
                int columnSpan = Math.Max(1, Math.Min(GetColumnSpan(child), columns.Length - column));
                int rowSpan = Math.Max(1, Math.Min(GetRowSpan(child), rows.Length - row));
                double cellX = x + columns.Take(column).Sum() + ColumnSpacing * column;
                double cellY = y + rows.Take(row).Sum() + RowSpacing * row;
                double cellWidth = columns.Skip(column).Take(columnSpan).Sum() + ColumnSpacing * (columnSpan - 1);
                double cellHeight = rows.Skip(row).Take(rowSpan).Sum() + RowSpacing * (rowSpan - 1);
                LayoutChildIntoBoundingRegion(child, new Rectangle(cellX, cellY, cellWidth, cellHeight));
            }
        }
    }

    public class StackLayout : Layout<View>
    {
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create("Orientation", typeof(StackOrientation), typeof(StackLayout), StackOrientation.Vertical);
        public static readonly BindableProperty SpacingProperty = BindableProperty.Create("Spacing", typeof(double), typeof(StackLayout), 6.0);

        public StackOrientation Orientation { get => (StackOrientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
        public double Spacing { get => (double)GetValue(SpacingProperty); set => SetValue(SpacingProperty, value); }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            bool vertical = Orientation == StackOrientation.Vertical;
            double along = 0, across = 0;
            var visible = Children.Where(c => c.IsVisible).ToList();
            foreach (var child in visible)
            {
                var size = MeasureWithMargin(child, widthConstraint, heightConstraint);
                along += vertical ? size.Height : size.Width;
                across = Math.Max(across, vertical ? size.Width : size.Height);
            }
            along += Spacing * Math.Max(0, visible.Count - 1);
            var padding = Padding;
            return new SizeRequest(vertical ? new Size(across + padding.HorizontalThickness, along + padding.VerticalThickness)
                : new Size(along + padding.HorizontalThickness, across + padding.VerticalThickness));
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            bool vertical = Orientation == StackOrientation.Vertical;
            var visible = Children.Where(c => c.IsVisible).ToList();
            var sizes = visible.Select(c => MeasureWithMargin(c, width, height)).Select(s => vertical ? s.Height : s.Width).ToList();
            double total = sizes.Sum() + Spacing * Math.Max(0, visible.Count - 1);
            int expanders = visible.Count(c => vertical ? c.VerticalOptions.Expands : c.HorizontalOptions.Expands);
            double extra = expanders > 0 ? Math.Max(0, (vertical ? height : width) - total) / expanders : 0;
            double position = vertical ? y : x;
            for (int i = 0; i < visible.Count; i++)
            {
                var child = visible[i];
                double size = sizes[i] + ((vertical ? child.VerticalOptions.Expands : child.HorizontalOptions.Expands) ? extra : 0);
                LayoutChildIntoBoundingRegion(child, vertical ? new Rectangle(x, position, width, size) : new Rectangle(position, y, size, height));
                position += size + Spacing;
            }
        }
    }

    [ContentProperty("Content")]
    public class ContentView : Layout
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create("Content", typeof(View), typeof(ContentView), null,
            propertyChanged: (b, o, n) =>
            {
                var self = (ContentView)b;
                self.RemoveLogicalChild(o as Element);
                self.AddLogicalChild(n as Element);
            });

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            if (Content != null)
            {
                LayoutChildIntoBoundingRegion(Content, new Rectangle(x, y, width, height));
            }
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var padding = Padding;
            var size = Content != null && Content.IsVisible ? MeasureWithMargin(Content, widthConstraint - padding.HorizontalThickness, heightConstraint - padding.VerticalThickness) : new Size();
            return new SizeRequest(new Size(size.Width + padding.HorizontalThickness, size.Height + padding.VerticalThickness));
        }
    }

    public class Frame : ContentView
    {
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create("BorderColor", typeof(Color), typeof(Frame), Color.Default);
        /// <summary>
        /// This is a separate property in this stub, so OutlineColor and BorderColor do not follow
        /// each other. In Xamarin.Forms, OutlineColorProperty is the same object as
        /// BorderColorProperty.
        /// </summary>
        public static readonly BindableProperty OutlineColorProperty = BindableProperty.Create("OutlineColor", typeof(Color), typeof(Frame), Color.Default);
        public static readonly BindableProperty HasShadowProperty = BindableProperty.Create("HasShadow", typeof(bool), typeof(Frame), true);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create("CornerRadius", typeof(float), typeof(Frame), -1.0f);

        public Frame()
        {
            SetValueCore(PaddingProperty, new Thickness(20), ValueSource.Default);
        }

        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public Color OutlineColor { get => (Color)GetValue(OutlineColorProperty); set => SetValue(OutlineColorProperty, value); }
        public bool HasShadow { get => (bool)GetValue(HasShadowProperty); set => SetValue(HasShadowProperty, value); }
        public float CornerRadius { get => (float)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
    }
}
