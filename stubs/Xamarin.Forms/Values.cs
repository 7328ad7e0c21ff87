// Stand-in for Xamarin.Forms: value types (Color, Thickness, GridLength, LayoutOptions, Rectangle...), enums, Easing and Device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Xamarin.Forms
{
    public enum TextAlignment { Start, Center, End }

    /// <summary>
    /// Italic is not defined in this stub; Xamarin.Forms also has Italic = 2.
    /// </summary>
    [Flags]
    public enum FontAttributes { None = 0, Bold = 1 }

    public enum StackOrientation { Vertical, Horizontal }

    public enum GridUnitType { Absolute, Star, Auto }

    public enum LayoutAlignment { Start, Center, End, Fill }

    public struct Color
    {
        public Color(double r, double g, double b, double a)
        {
            R = Clamp(r);
            G = Clamp(g);
            B = Clamp(b);
            A = Clamp(a);
        }

        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }

        /// <summary>
        /// All four parts are 0 here, so this value equals transparent black. In Xamarin.Forms,
        /// Color.Default is a distinct marker value (parts of -1) that reports IsDefault.
        /// </summary>
        public static readonly Color Default = default(Color);
        public static readonly Color Transparent = new Color(1, 1, 1, 0);
        public static readonly Color White = FromRgb(255, 255, 255);
        public static readonly Color Black = FromRgb(0, 0, 0);
        public static readonly Color Red = FromRgb(255, 0, 0);

        private static double Clamp(double value)
        {
            return value < 0 ? 0 : value > 1 ? 1 : value;
        }

        public static Color FromRgb(int r, int g, int b)
        {
            return FromRgba(r, g, b, 255);
        }

        public static Color FromRgba(int r, int g, int b, int a)
        {
            return new Color(r / 255.0, g / 255.0, b / 255.0, a / 255.0);
        }

        public static Color FromHex(string hex)
        {
            // Xamarin.Forms FromHex also accepts #RGB, #ARGB and a missing '#', and returns
            // Color.Default for bad input. This stub accepts only #RRGGBB, #AARRGGBB or a colour
            // name, and throws FormatException otherwise.
            return Parse(hex);
        }

        public string ToHex()
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", (int)Math.Round(A * 255), (int)Math.Round(R * 255), (int)Math.Round(G * 255), (int)Math.Round(B * 255));
        }

        public override string ToString()
        {
            // Gives the "#AARRGGBB" text, where Xamarin.Forms gives a "[Color: A=…, R=…, …]"
            // description.
            return ToHex();
        }

        // "#RRGGBB", "#AARRGGBB" or a colour name.
        public static Color Parse(string text)
        {
            var value = (text ?? "").Trim();
            if (value.StartsWith("#"))
            {
                var hex = value.Substring(1);
                if (hex.Length == 6)
                {
                    hex = "FF" + hex;
                }
                if (hex.Length == 8 && uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint argb))
                {
                    return FromRgba((int)((argb >> 16) & 0xFF), (int)((argb >> 8) & 0xFF), (int)(argb & 0xFF), (int)(argb >> 24));
                }
                throw new FormatException("Invalid colour \"" + text + "\"");
            }
            var field = typeof(Color).GetField(value, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (field != null && field.FieldType == typeof(Color))
            {
                return (Color)field.GetValue(null);
            }
            var known = System.Drawing.Color.FromName(value);
            if (known.IsKnownColor)
            {
                return FromRgba(known.R, known.G, known.B, known.A);
            }
            throw new FormatException("Invalid colour \"" + text + "\"");
        }
    }

    public struct Thickness
    {
        public Thickness(double uniformSize) : this(uniformSize, uniformSize, uniformSize, uniformSize)
        {
        }

        public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
        public double HorizontalThickness => Left + Right;
        public double VerticalThickness => Top + Bottom;

        public static implicit operator Thickness(double uniformSize)
        {
            return new Thickness(uniformSize);
        }

        public static Thickness Parse(string text)
        {
            var values = (text ?? "").Split(',').Select(p => double.Parse(p.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
            switch (values.Length)
            {
                case 1: return new Thickness(values[0]);
                case 2: return new Thickness(values[0], values[1]);
                case 4: return new Thickness(values[0], values[1], values[2], values[3]);
                default: throw new FormatException("Invalid thickness \"" + text + "\"");
            }
        }
    }

    public struct GridLength
    {
        public static readonly GridLength Auto = new GridLength(1, GridUnitType.Auto);
        public static readonly GridLength Star = new GridLength(1, GridUnitType.Star);

        public GridLength(double value) : this(value, GridUnitType.Absolute)
        {
        }

        public GridLength(double value, GridUnitType type)
        {
            if (value < 0 || double.IsNaN(value))
            {
                throw new ArgumentException("value is less than 0 or is not a number", nameof(value));
            }
            Value = value;
            GridUnitType = type;
        }

        public double Value { get; }
        public GridUnitType GridUnitType { get; }
        public bool IsAbsolute => GridUnitType == GridUnitType.Absolute;
        public bool IsAuto => GridUnitType == GridUnitType.Auto;
        public bool IsStar => GridUnitType == GridUnitType.Star;

        // "auto", "*", "2.5*", ".053*", "05*", "100".
        public static GridLength Parse(string text)
        {
            var value = (text ?? "").Trim();
            if (value.Equals("auto", StringComparison.OrdinalIgnoreCase))
            {
                return Auto;
            }
            if (value.EndsWith("*"))
            {
                var number = value.Substring(0, value.Length - 1).Trim();
                return new GridLength(number.Length == 0 ? 1 : double.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture), GridUnitType.Star);
            }
            return new GridLength(double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture));
        }
    }

    public struct LayoutOptions
    {
        public static readonly LayoutOptions Start = new LayoutOptions(LayoutAlignment.Start, false);
        public static readonly LayoutOptions Center = new LayoutOptions(LayoutAlignment.Center, false);
        public static readonly LayoutOptions End = new LayoutOptions(LayoutAlignment.End, false);
        public static readonly LayoutOptions Fill = new LayoutOptions(LayoutAlignment.Fill, false);
        public static readonly LayoutOptions StartAndExpand = new LayoutOptions(LayoutAlignment.Start, true);
        public static readonly LayoutOptions CenterAndExpand = new LayoutOptions(LayoutAlignment.Center, true);
        public static readonly LayoutOptions EndAndExpand = new LayoutOptions(LayoutAlignment.End, true);
        public static readonly LayoutOptions FillAndExpand = new LayoutOptions(LayoutAlignment.Fill, true);

        private readonly bool notFill;

        public LayoutOptions(LayoutAlignment alignment, bool expands)
        {
            notFill = alignment != LayoutAlignment.Fill;
            AlignmentCore = alignment;
            Expands = expands;
        }

        private LayoutAlignment AlignmentCore { get; }
        public LayoutAlignment Alignment => notFill ? AlignmentCore : LayoutAlignment.Fill;
        public bool Expands { get; }

        public static LayoutOptions Parse(string text)
        {
            var field = typeof(LayoutOptions).GetField((text ?? "").Trim(), BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (field == null)
            {
                throw new FormatException("Invalid LayoutOptions \"" + text + "\"");
            }
            return (LayoutOptions)field.GetValue(null);
        }
    }

    public struct Size
    {
        public Size(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; set; }
        public double Height { get; set; }
    }

    public struct Rectangle
    {
        public Rectangle(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public Size Size => new Size(Width, Height);

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{{X={0} Y={1} Width={2} Height={3}}}", X, Y, Width, Height);
        }
    }

    /// <summary>
    /// Here an Easing holds no curve and has only SinIn and SinOut. In Xamarin.Forms, each Easing
    /// wraps a function with Ease(double), and many more named curves exist.
    /// </summary>
    public class Easing
    {
        public static readonly Easing SinIn = new Easing();
        public static readonly Easing SinOut = new Easing();

        public static Easing Parse(string text)
        {
            var field = typeof(Easing).GetField((text ?? "").Trim(), BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (field == null)
            {
                throw new FormatException("Invalid Easing \"" + text + "\"");
            }
            return (Easing)field.GetValue(null);
        }
    }

    public interface IVisual
    {
    }

    public static class VisualMarker
    {
        private sealed class Marker : IVisual
        {
        }

        public static IVisual Default { get; } = new Marker();
        public static IVisual Material { get; } = new Marker();
    }

    public static class Device
    {
        /// <summary>
        /// Empty in this stub, so the flags are dropped. Xamarin.Forms stores them so that the
        /// features they name switch on.
        /// </summary>
        public static void SetFlags(IReadOnlyList<string> flags)
        {
        }
    }
}
