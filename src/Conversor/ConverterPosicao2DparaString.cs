/*
 * Formats an EarthArc for display by converting it to its arc measurement and taking that object's
 * string. ConvertBack returns its input as is.
 */
using System;
using System.Globalization;
using Solribex.Mathematics.Model.Geographic;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor
{
    public class ConverterPosicao2DparaString : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value becomes the integer 0, not a string.
            if(value == null)
            {
                return 0;
            }
            // Any value that is neither null nor an EarthArc passes through unchanged.
            if (value is EarthArc arco)
            {
                return arco.ToArcMeasurement().ToString();
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public enum Posicao : byte
        {
            Longitude,
            Latitude,
        }
    }
}
