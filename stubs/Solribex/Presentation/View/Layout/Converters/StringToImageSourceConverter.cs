// Stand-in for the maker's Xamarin.Forms layout library (Solribex.Presentation.View.Layout.XamarinForms.Converters): resource name to image.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Converters
{
    /// <summary> Converte o nome de uma imagem (recurso do aplicativo) na sua ImageSource. </summary>
    public class StringToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string nome && !string.IsNullOrWhiteSpace(nome) ? ImageSource.FromFile(nome) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is FileImageSource arquivo ? arquivo.File : null;
        }
    }
}
