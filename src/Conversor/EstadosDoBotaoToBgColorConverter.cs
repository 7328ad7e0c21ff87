/*
 * Maps a button state to one of five configurable Color properties when a Color is requested.
 * NormalDesabilitado and any state without its own case both get CorEstadoNormal.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor
{
    public class EstadosDoBotaoToBgColorConverter : IValueConverter
    {
        /// <summary>
        /// Properties left unset hold default(Color).
        /// </summary>
        public Color CorEstadoNormal { get; set; }
        public Color CorEstadoAtencao { get; set; }
        public Color CorEstadoDesabilitado { get; set; }
        public Color CorEstadoErro { get; set; }
        public Color CorEstadoPressionado { get; set; }


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Other target types and values that are not EstadosDoBotao yield null, which is
            // default for object.
            if(targetType == typeof(Color) && value is EstadosDoBotao)
            {

                EstadosDoBotao estadoBotao = (EstadosDoBotao)value;

                switch (estadoBotao)
                {
                    case EstadosDoBotao.NormalDesabilitado:
                        return CorEstadoNormal;
                    case EstadosDoBotao.Atencao:
                        return CorEstadoAtencao;
                    case EstadosDoBotao.Desabilitado:
                        return CorEstadoDesabilitado;
                    case EstadosDoBotao.Erro:
                        return CorEstadoErro;
                    case EstadosDoBotao.Pressionado:
                        return CorEstadoPressionado;
                    // States without their own case fall back to the normal color instead of
                    // failing.
                    default:
                        return CorEstadoNormal;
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
