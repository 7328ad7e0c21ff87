/*
 * Turns a KilometrePerHour into the text of its Value. ConvertBack passes the input back
 * untouched.
 */
using System;
using System.Globalization;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor
{
    public class ConverterVelocidadeParaString : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value is KilometrePerHour)
            {
                var velocidade = (KilometrePerHour)value;

                // ToString is called without the culture argument that Convert receives.
                return velocidade.Value.ToString();
            }
            // Non-speed values, null included, show the text "Erro".
            return "Erro";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
