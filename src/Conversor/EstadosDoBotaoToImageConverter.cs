/*
 * Maps a button state to an image by converting one of five path strings into an ImageSource on
 * every call, using a shared StringToImageSourceConverter. Nothing is cached, so a path changed
 * after creation is used by later conversions. NormalDesabilitado and any state without its own
 * case share PathImageEstadoNormal.
 */
using Solribex.Presentation.View.Layout.XamarinForms.Converters;
using System;
using System.Globalization;
using System.Text;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor
{
    public class EstadosDoBotaoToImageConverter : IValueConverter
    {
        /// <summary>
        /// Built once in the constructor and reused for every Convert call.
        /// </summary>
        private StringToImageSourceConverter converter;

        public EstadosDoBotaoToImageConverter()
        {
            converter = new StringToImageSourceConverter();
        }

        /// <summary>
        /// Paths left unset are null and are handed to the inner converter as they are.
        /// </summary>
        public string PathImageEstadoNormal { get; set; }
        public string PathImageAtencao { get; set; }
        public string PathImageDesabilitado { get; set; }
        public string PathImageErro { get; set; }
        public string PathImagePressionado { get; set; }


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Requires an ImageSource target and an EstadosDoBotao value; otherwise null is
            // returned.
            if (targetType == typeof(ImageSource) && value is EstadosDoBotao)
            {
                EstadosDoBotao estado = (EstadosDoBotao)value;

                switch (estado)
                {
                    // For example, Erro converts PathImageErro. Default parameter and culture
                    // arguments are passed on, not the ones Convert received.
                    case EstadosDoBotao.Atencao:
                        return converter.Convert(PathImageAtencao, typeof(ImageSource), default, default);
                    case EstadosDoBotao.Desabilitado:
                        return converter.Convert(PathImageDesabilitado, typeof(ImageSource), default, default);
                    case EstadosDoBotao.Erro:
                        return converter.Convert(PathImageErro, typeof(ImageSource), default, default);
                    case EstadosDoBotao.NormalDesabilitado:
                        return converter.Convert(PathImageEstadoNormal, typeof(ImageSource), default, default);
                    case EstadosDoBotao.Pressionado:
                        return converter.Convert(PathImagePressionado, typeof(ImageSource), default, default);
                    default:
                        return converter.Convert(PathImageEstadoNormal, typeof(ImageSource), default, default);
                }

            }
            return default;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
