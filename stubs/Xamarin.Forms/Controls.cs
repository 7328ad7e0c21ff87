// Stand-in for Xamarin.Forms: controls (Label, Span, FormattedString, Image, ImageSource, Entry, Picker, ActivityIndicator, BoxView, ListView) and Shapes.Line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Xamarin.Forms
{
    public class Label : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create("Text", typeof(string), typeof(Label), null);
        public static readonly BindableProperty FormattedTextProperty = BindableProperty.Create("FormattedText", typeof(FormattedString), typeof(Label), null,
            propertyChanged: (b, o, n) =>
            {
                var self = (Label)b;
                self.RemoveLogicalChild(o as Element);
                self.AddLogicalChild(n as Element);
            });
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create("TextColor", typeof(Color), typeof(Label), Color.Default);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create("FontSize", typeof(double), typeof(Label), 14.0);
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create("FontAttributes", typeof(FontAttributes), typeof(Label), FontAttributes.None);
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create("FontFamily", typeof(string), typeof(Label), null);
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create("HorizontalTextAlignment", typeof(TextAlignment), typeof(Label), TextAlignment.Start);
        public static readonly BindableProperty VerticalTextAlignmentProperty = BindableProperty.Create("VerticalTextAlignment", typeof(TextAlignment), typeof(Label), TextAlignment.Start);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create("Padding", typeof(Thickness), typeof(Label), default(Thickness));

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public FormattedString FormattedText { get => (FormattedString)GetValue(FormattedTextProperty); set => SetValue(FormattedTextProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value); }
        public TextAlignment VerticalTextAlignment { get => (TextAlignment)GetValue(VerticalTextAlignmentProperty); set => SetValue(VerticalTextAlignmentProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }

        internal void RaiseFormattedTextChanged()
        {
            OnPropertyChanged(nameof(FormattedText));
        }

        // The text a person reads: FormattedText spans joined, else Text.
        internal string DisplayText => FormattedText != null ? FormattedText.ToString() : Text;

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var text = DisplayText ?? "";
            var padding = Padding;
            // A rough estimate here instead of platform text measurement: "Bom dia" at size 14
            // with no padding gives 7 × 14 × 0.55 = 53.9 wide and 14 × 1.4 = 19.6 tall.
            return new SizeRequest(new Size(text.Length * FontSize * 0.55 + padding.HorizontalThickness, FontSize * 1.4 + padding.VerticalThickness));
        }
    }

    public class Span : Element
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create("Text", typeof(string), typeof(Span), "");
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create("TextColor", typeof(Color), typeof(Span), Color.Default);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create("FontSize", typeof(double), typeof(Span), 14.0);
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create("FontAttributes", typeof(FontAttributes), typeof(Span), FontAttributes.None);

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            (Parent as FormattedString)?.SpanChanged();
        }
    }

    [ContentProperty("Spans")]
    public class FormattedString : Element
    {
        private readonly ObservableCollection<Span> spans = new ObservableCollection<Span>();

        public FormattedString()
        {
            spans.CollectionChanged += (s, e) =>
            {
                if (e.OldItems != null)
                {
                    foreach (Span span in e.OldItems)
                    {
                        RemoveLogicalChild(span);
                    }
                }
                if (e.NewItems != null)
                {
                    foreach (Span span in e.NewItems)
                    {
                        AddLogicalChild(span);
                    }
                }
                SpanChanged();
            };
        }

        public IList<Span> Spans => spans;

        internal void SpanChanged()
        {
            OnPropertyChanged(nameof(Spans));
            if (Parent is Label label)
            {
                label.RaiseFormattedTextChanged();
            }
        }

        public override string ToString()
        {
            return string.Concat(spans.Select(s => s.Text));
        }
    }

    public abstract class ImageSource : Element
    {
        public static ImageSource FromFile(string file)
        {
            return new FileImageSource { File = file };
        }

        public static implicit operator ImageSource(string source)
        {
            // Every string becomes a file source in this stub; Xamarin.Forms turns an absolute URI
            // other than a file one into a URI source.
            return source == null ? null : FromFile(source);
        }
    }

    public sealed class FileImageSource : ImageSource
    {
        public static readonly BindableProperty FileProperty = BindableProperty.Create("File", typeof(string), typeof(FileImageSource), null);

        public string File { get => (string)GetValue(FileProperty); set => SetValue(FileProperty, value); }
    }

    public class Image : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create("Source", typeof(ImageSource), typeof(Image), null);

        public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            // A fixed 40 by 40 whatever the source, where Xamarin.Forms measures the image.
            return new SizeRequest(new Size(40, 40));
        }
    }

    /// <summary>
    /// Only the new text here; the Xamarin.Forms class also carries OldTextValue.
    /// </summary>
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string newTextValue)
        {
            NewTextValue = newTextValue;
        }

        public string NewTextValue { get; }
    }

    public class Entry : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create("Text", typeof(string), typeof(Entry), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((Entry)b).TextChanged?.Invoke(b, new TextChangedEventArgs((string)n)));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create("TextColor", typeof(Color), typeof(Entry), Color.Default);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create("FontSize", typeof(double), typeof(Entry), 14.0);
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create("FontAttributes", typeof(FontAttributes), typeof(Entry), FontAttributes.None);

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            // Size follows only the font size, not the text, unlike platform measurement: at 14 it
            // asks for 112 by 33.6.
            return new SizeRequest(new Size(FontSize * 8, FontSize * 2.4));
        }
    }

    public class Picker : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource", typeof(IList), typeof(Picker), null,
            propertyChanged: (b, o, n) => ((Picker)b).OnItemsSourceChanged((IList)o, (IList)n));
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create("SelectedIndex", typeof(int), typeof(Picker), -1, BindingMode.TwoWay,
            coerceValue: (b, v) => ((Picker)b).CoerceIndex((int)v),
            propertyChanged: (b, o, n) => ((Picker)b).OnSelectedIndexChanged());
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create("SelectedItem", typeof(object), typeof(Picker), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((Picker)b).OnSelectedItemChanged(n));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create("TextColor", typeof(Color), typeof(Picker), Color.Default);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create("FontSize", typeof(double), typeof(Picker), 14.0);
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create("FontAttributes", typeof(FontAttributes), typeof(Picker), FontAttributes.None);
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create("HorizontalTextAlignment", typeof(TextAlignment), typeof(Picker), TextAlignment.Start);

        private readonly ObservableCollection<string> items = new ObservableCollection<string>();
        private bool syncing;

        public event EventHandler SelectedIndexChanged;

        public IList ItemsSource { get => (IList)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value); }

        private int CoerceIndex(int index)
        {
            return Math.Max(-1, Math.Min(index, items.Count - 1));
        }

        private string DisplayOf(object item)
        {
            if (item == null)
            {
                return "";
            }
            // Always ToString here; Xamarin.Forms can take the text from ItemDisplayBinding, which
            // this stub lacks.
            return item.ToString();
        }

        private void OnItemsSourceChanged(IList oldValue, IList newValue)
        {
            if (oldValue is INotifyCollectionChanged oldNotifier)
            {
                oldNotifier.CollectionChanged -= OnCollectionChanged;
            }
            if (newValue is INotifyCollectionChanged newNotifier)
            {
                newNotifier.CollectionChanged += OnCollectionChanged;
            }
            ResetItems();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ResetItems();
        }

        private void ResetItems()
        {
            if (ItemsSource == null)
            {
                return;
            }
            var selected = SelectedItem;
            items.Clear();
            foreach (var item in ItemsSource)
            {
                items.Add(DisplayOf(item));
            }
            int index = CoerceIndex(selected != null ? ItemsSource.IndexOf(selected) : SelectedIndex);
            syncing = true;
            try
            {
                SetValueCore(SelectedIndexProperty, index, ValueSource.Local);
                if (selected == null && index >= 0)
                {
                    SetValueCore(SelectedItemProperty, ItemsSource[index], ValueSource.Local);
                }
            }
            finally
            {
                syncing = false;
            }
        }

        private void OnSelectedIndexChanged()
        {
            if (syncing)
            {
                return;
            }
            int index = SelectedIndex;
            var source = ItemsSource;
            object item = index < 0 ? null : source != null ? (index < source.Count ? source[index] : null) : items[index];
            syncing = true;
            try
            {
                SetValueCore(SelectedItemProperty, item, ValueSource.Local);
            }
            finally
            {
                syncing = false;
            }
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        // A selected item set before the items arrive is kept until they do.
        private void OnSelectedItemChanged(object item)
        {
            if (syncing || (ItemsSource == null && items.Count == 0))
            {
                return;
            }
            int index = ItemsSource != null ? ItemsSource.IndexOf(item) : items.IndexOf(item as string);
            syncing = true;
            try
            {
                SetValueCore(SelectedIndexProperty, index, ValueSource.Local);
            }
            finally
            {
                syncing = false;
            }
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        // The texts a person sees in the list.
        internal IReadOnlyList<string> DisplayItems => items;

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            return new SizeRequest(new Size(FontSize * 10, FontSize * 2.4));
        }
    }

    public class ActivityIndicator : View
    {
        public static readonly BindableProperty IsRunningProperty = BindableProperty.Create("IsRunning", typeof(bool), typeof(ActivityIndicator), false);
        public static readonly BindableProperty ColorProperty = BindableProperty.Create("Color", typeof(Color), typeof(ActivityIndicator), Color.Default);

        public bool IsRunning { get => (bool)GetValue(IsRunningProperty); set => SetValue(IsRunningProperty, value); }
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            return new SizeRequest(new Size(40, 40));
        }
    }

    public class BoxView : View
    {
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            return new SizeRequest(new Size(40, 40));
        }
    }

    /// <summary>
    /// Empty in this stub: none of the items, templates or selection of the Xamarin.Forms ListView.
    /// </summary>
    public class ListView : View
    {
    }
}

namespace Xamarin.Forms.Shapes
{
    /// <summary>
    /// Empty in this stub; the Xamarin.Forms Line has X1, Y1, X2 and Y2 endpoints.
    /// </summary>
    public sealed class Line : View
    {
    }
}
