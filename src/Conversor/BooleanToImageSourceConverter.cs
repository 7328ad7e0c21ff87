/*
 * Maps a bound bool to one of two image sources. Each image name is turned into an ImageSource
 * once, when its property is set, through a shared StringToImageSourceConverter, and the result is
 * cached. Convert then only picks the cached source for true or false. The name properties must be
 * set before Convert runs, because until then the cached source for that side is null.
 */
using Solribex.Presentation.View.Layout.XamarinForms.Converters;
using System;
using System.Globalization;
using System.Text;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor
{
    public class BooleanToImageSourceConverter : IValueConverter
    {
        private StringToImageSourceConverter converter;

        private string imageNameWhenTrue;
        private string imageNameWhenFalse;

        private ImageSource imageSourceWhenTrue;
        private ImageSource imageSourceWhenFalse;

        public BooleanToImageSourceConverter()
        {
            converter = new StringToImageSourceConverter();
        }

        public string ImageNameWhenTrue
        {
            get => imageNameWhenTrue;
            // The setter updates the name and its cached source together, so the two stay paired.
            set
            {
                imageNameWhenTrue = value;
                imageSourceWhenTrue = (ImageSource)converter.Convert(value, typeof(ImageSource), default, default);
            }
        }

        public string ImageNameWhenFalse
        {
            get => imageNameWhenFalse;
            set
            {
                imageNameWhenFalse = value;
                imageSourceWhenFalse = (ImageSource)converter.Convert(value, typeof(ImageSource), default, default);
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a bool asked for as ImageSource is mapped. For example, true yields the source
            // built from ImageNameWhenTrue, while any other value or target type yields null.
            if (targetType == typeof(ImageSource) && value is bool)
            {
                bool valor = (bool)value;
                return valor ? imageSourceWhenTrue : imageSourceWhenFalse;
            }
            return default;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
