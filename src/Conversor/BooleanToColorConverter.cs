/*
 * Picks ColorWhenTrue or ColorWhenFalse for a bool value in Xamarin.Forms bindings, and
 * ConvertBack throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor
{
    public class BooleanToColorConverter : IValueConverter
    {
        public Color ColorWhenTrue { get; set; }
        public Color ColorWhenFalse { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both checks must hold, so a non-bool value, null included, or any target type other
            // than Color returns null instead of a color.
            if (targetType == typeof(Color) && value is bool boolValue)
            {
                return boolValue ? ColorWhenTrue : ColorWhenFalse;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
