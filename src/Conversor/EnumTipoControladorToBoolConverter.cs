/*
 * Reports whether a bound EnumTipoControlador equals the one given as the converter parameter.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using Xamarin.Forms;


namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor
{
    public class EnumTipoControladorToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both value and parameter must already be EnumTipoControlador. A parameter given as a
            // plain string from XAML fails this test and gives false.
            if(value is EnumTipoControlador && parameter is EnumTipoControlador)
            {
                EnumTipoControlador valor = (EnumTipoControlador)value;
                EnumTipoControlador paramentroValor = (EnumTipoControlador)parameter;

                return valor == paramentroValor;
            }
            return false;
        }

        /// <summary>
        /// Returns the parameter whatever value arrives, so both true and false from the target
        /// write that enum back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return parameter;
        }

    }
}
