/*
 * Maps a bound bool to one of two configurable texts when a string is requested.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor
{
    public class BooleanToStringConverter : IValueConverter
    {
        public string TextWhenTrue { get; set; }
        public string TextWhenFalse { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null texts become empty strings, so true with no TextWhenTrue shows nothing rather
            // than null. Non-bool values and other target types pass through unchanged.
            if(targetType == typeof(string) && value is bool)
            {

                bool valor = (bool) value;

                return valor ? TextWhenTrue ?? string.Empty : TextWhenFalse ?? string.Empty;

            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
