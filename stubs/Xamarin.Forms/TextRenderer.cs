// Stand-in for the Xamarin.Forms platform renderer: shows the page on top as text and lets a person tap, type and press back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace Xamarin.Forms
{
    /// <summary>
    /// Renders the page a person sees as indented text and drives it with text commands. The page
    /// is the top pop-up, else the current page of the main NavigationPage, else the main page.
    /// Render lays the page out on Host.Screen before reading it, and hidden elements hide their
    /// whole subtree. Tap and Find look for an element by StyleId first, then by exact shown text,
    /// then by case-insensitive part of the text, in depth-first order. Type sets an Entry's text
    /// or a Picker's index through SetValueFromRenderer; a Picker value is matched by item text
    /// first, then as an invariant integer index. Every failure throws InvalidOperationException,
    /// and a failed Find includes the rendered screen.
    /// </summary>
    public static class TextRenderer
    {
        // The page a person sees: the top pop-up, else the current page of the main NavigationPage, else the main page.
        public static Page TopPage
        {
            get
            {
                var popups = PopupNavigation.Instance.PopupStack;
                if (popups.Count > 0)
                {
                    return popups[popups.Count - 1];
                }
                var main = Application.Current?.MainPage;
                return main is NavigationPage navigation && navigation.CurrentPage != null ? navigation.CurrentPage : main;
            }
        }

        private static Page RequireTopPage()
        {
            return TopPage ?? throw new InvalidOperationException("No page is shown (Application.Current.MainPage is empty)");
        }

        // One line per visible element that shows something, indented by depth; containers without content add no line.
        public static string Render()
        {
            var page = RequireTopPage();
            page.Layout(Host.Screen);
            var builder = new StringBuilder();
            var kind = page is PopupPage ? "PopUp" : "Page";
            builder.Append("== ").Append(kind).Append(' ').Append(page.GetType().Name);
            if (!string.IsNullOrEmpty(page.Title))
            {
                builder.Append(" \"").Append(page.Title).Append('"');
            }
            builder.Append(" ==\n");
            foreach (var child in page.LogicalChildren)
            {
                RenderElement(child, 1, builder);
            }
            return builder.ToString();
        }

        private static void RenderElement(Element element, int depth, StringBuilder builder)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            if (!(element is VisualElement))
            {
                return;
            }
            var line = Describe((VisualElement)element);
            if (line != null)
            {
                builder.Append(new string(' ', depth * 2)).Append(line).Append('\n');
                depth++;
            }
            foreach (var child in element.LogicalChildren)
            {
                RenderElement(child, depth, builder);
            }
        }

        private static string KindName(VisualElement element)
        {
            var type = element.GetType();
            if (type.Assembly == typeof(TextRenderer).Assembly)
            {
                return type.Name;
            }
            foreach (var leaf in new[] { typeof(Label), typeof(Entry), typeof(Picker), typeof(Image), typeof(ActivityIndicator) })
            {
                if (leaf.IsAssignableFrom(type))
                {
                    return leaf.Name;
                }
            }
            return type.Name;
        }

        private static string Describe(VisualElement element)
        {
            var parts = new List<string> { KindName(element) };
            if (element.StyleId != null)
            {
                parts.Add(element.StyleId);
            }
            bool content = true;
            switch (element)
            {
                case Label label:
                    if (string.IsNullOrEmpty(label.DisplayText))
                    {
                        content = false;
                    }
                    else
                    {
                        parts.Add(Quote(label.DisplayText));
                    }
                    break;
                case Entry entry:
                    parts.Add("= " + Quote(entry.Text ?? ""));
                    break;
                case Picker picker:
                    parts.Add("= " + Quote(picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.DisplayItems.Count ? picker.DisplayItems[picker.SelectedIndex] : ""));
                    parts.Add("[" + string.Join(" | ", picker.DisplayItems) + "]");
                    break;
                case Image image:
                    var name = ImageName(image.Source);
                    if (name == null)
                    {
                        content = false;
                    }
                    else
                    {
                        parts.Add(name);
                    }
                    break;
                case ActivityIndicator indicator:
                    if (!indicator.IsRunning)
                    {
                        return null;
                    }
                    parts.Add("(running)");
                    break;
                default:
                    content = false;
                    break;
            }
            bool tappable = element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
            if (!content && !tappable)
            {
                return null;
            }
            if (tappable)
            {
                parts.Add("[tap]");
            }
            if (!IsEnabled(element))
            {
                parts.Add("(disabled)");
            }
            return string.Join(" ", parts);
        }

        private static string Quote(string text)
        {
            return "\"" + text.Replace("\r", "").Replace("\n", " ") + "\"";
        }

        // "Solribex.Aplicacao....Imagens.seta_baixo.png" shows as "seta_baixo.png".
        internal static string ImageName(ImageSource source)
        {
            if (!(source is FileImageSource file) || string.IsNullOrEmpty(file.File))
            {
                return null;
            }
            var text = file.File.Replace('\\', '/');
            text = text.Substring(text.LastIndexOf('/') + 1);
            var pieces = text.Split('.');
            return pieces.Length >= 2 ? pieces[pieces.Length - 2] + "." + pieces[pieces.Length - 1] : text;
        }

        private static bool IsEnabled(Element element)
        {
            for (var e = element; e != null; e = e.Parent)
            {
                if (e is VisualElement visual && !visual.IsEnabled)
                {
                    return false;
                }
            }
            return true;
        }

        private static IEnumerable<VisualElement> VisibleElements(Element element)
        {
            if (element is VisualElement visual)
            {
                if (!visual.IsVisible)
                {
                    yield break;
                }
                yield return visual;
            }
            foreach (var child in element.LogicalChildren)
            {
                foreach (var found in VisibleElements(child))
                {
                    yield return found;
                }
            }
        }

        private static string TextOf(VisualElement element)
        {
            switch (element)
            {
                case Label label: return label.DisplayText;
                case Entry entry: return entry.Text;
                case Image image: return ImageName(image.Source);
                default: return null;
            }
        }

        private static VisualElement Find(string textOrName)
        {
            var page = RequireTopPage();
            var all = VisibleElements(page).ToList();
            return all.FirstOrDefault(e => e.StyleId == textOrName)
                ?? all.FirstOrDefault(e => TextOf(e) == textOrName)
                ?? all.FirstOrDefault(e => TextOf(e) != null && TextOf(e).IndexOf(textOrName, StringComparison.CurrentCultureIgnoreCase) >= 0)
                ?? throw new InvalidOperationException("Nothing named or showing \"" + textOrName + "\" on " + page.GetType().Name + ":\n" + Render());
        }

        // A tap reaches the tap gesture recognizers of the element found or of its nearest ancestor that has them;
        // a label that cannot be tapped stands for the first tappable element after it in its container (the button it labels).
        public static void Tap(string textOrName)
        {
            var found = Find(textOrName);
            var visible = VisibleElements(RequireTopPage()).ToList();
            var view = Tappable(found) ?? (found is Label && Simplified(TextOf(found)) == Simplified(textOrName) ? visible.Skip(visible.IndexOf(found) + 1).Where(e => IsInside(e, found.Parent)).Select(Tappable).FirstOrDefault(v => v != null) : null)
                ?? throw new InvalidOperationException("\"" + textOrName + "\" (" + found.GetType().Name + ") cannot be tapped");
            if (!IsEnabled(view))
            {
                throw new InvalidOperationException("\"" + textOrName + "\" is disabled");
            }
            foreach (var recognizer in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
            {
                recognizer.SendTapped(view);
            }
        }

        private static bool IsInside(Element element, Element container)
        {
            for (; element != null; element = element.Parent)
            {
                if (element == container)
                {
                    return true;
                }
            }
            return false;
        }

        private static View Tappable(Element found)
        {
            for (Element element = found; element != null; element = element.Parent)
            {
                if (element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                {
                    return view;
                }
            }
            return null;
        }

        // Entry: sets its text; Picker: selects the item showing that text, or the index given.
        public static void Type(string name, string value)
        {
            var page = RequireTopPage();
            var visible = VisibleElements(page).ToList();
            var named = visible.FirstOrDefault(e => e.StyleId == name);
            // Not a name: the label with that text, and the first Entry or Picker after it.
            var labelled = named == null ? visible.FindIndex(e => e is Label && TextOf(e) != null && Simplified(TextOf(e)).StartsWith(Simplified(name), StringComparison.OrdinalIgnoreCase)) : -1;
            var target = (named != null ? VisibleElements(named) : labelled >= 0 ? visible.Skip(labelled) : Enumerable.Empty<VisualElement>()).FirstOrDefault(e => e is Entry || e is Picker)
                ?? throw new InvalidOperationException("No Entry or Picker named or labelled \"" + name + "\" on " + page.GetType().Name);
            if (!IsEnabled(target))
            {
                throw new InvalidOperationException("\"" + name + "\" is disabled");
            }
            if (target is Entry entry)
            {
                entry.SetValueFromRenderer(Entry.TextProperty, value);
                return;
            }
            var picker = (Picker)target;
            int index = picker.DisplayItems.ToList().IndexOf(value);
            if (index < 0 && !(int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out index) && index >= 0 && index < picker.DisplayItems.Count))
            {
                throw new InvalidOperationException("Picker \"" + name + "\" has no item \"" + value + "\" [" + string.Join(" | ", picker.DisplayItems) + "]");
            }
            picker.SetValueFromRenderer(Picker.SelectedIndexProperty, index);
        }

        private static string Simplified(string text) => string.Join(" ", text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)).TrimEnd(':');

        // The back button: the top page handles it, or is closed (a pop-up is removed, a pushed page popped).
        public static void Back()
        {
            var page = RequireTopPage();
            if (page.SendBackButtonPressed())
            {
                return;
            }
            if (page is PopupPage popup)
            {
                PopupNavigation.Instance.RemovePageAsync(popup);
                return;
            }
            if (Application.Current?.MainPage is NavigationPage navigation && navigation.CurrentPage == page && navigation.PageNavigation.NavigationStack.Count > 1)
            {
                navigation.PageNavigation.PopAsync();
            }
        }

        public static void TapOutside()
        {
            if (!(TopPage is PopupPage popup))
            {
                throw new InvalidOperationException("No pop-up is shown");
            }
            popup.SendBackgroundClicked();
        }
    }
}
