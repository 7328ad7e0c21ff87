/*
 * Picks an image for one of three root screens by comparing the current screen (the bound value)
 * with the screen an element stands for (the parameter). A match gives that screen's True image,
 * and a mismatch gives its False image. Each of the six image-name properties converts its string
 * to an ImageSource through a shared StringToImageSourceConverter when set, and caches the result.
 * Convert therefore only selects among cached sources. A source stays null until its name property
 * is set, because the string fields start empty but no sources are built from those initial
 * values.
 */
using Solribex.Presentation.View.Layout.XamarinForms.Converters;
using System;
using System.Globalization;
using System.Text;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor
{
    public class EstadoTelaRootImageConverter:IValueConverter
    {
        /// <summary>
        /// Created in the constructor, before any property setter can run, because each setter
        /// calls it.
        /// </summary>
        private StringToImageSourceConverter converter;

        public EstadoTelaRootImageConverter()
        {
            converter = new StringToImageSourceConverter();
        }

        /// <summary>
        /// Cached sources, one per screen and match result. Convert returns these directly instead
        /// of converting on every call.
        /// </summary>
        private ImageSource imagemSourceOperacaoTrue;
        private ImageSource imagemSourceConfiguracaoTrue;
        private ImageSource imagemSourceNavegacaoTrue;
        private ImageSource imagemSourceOperacaoFalse;
        private ImageSource imagemSourceConfiguracaoFalse;
        private ImageSource imagemSourceNavegacaoFalse;

        /// <summary>
        /// Each setter replaces the name and rebuilds its cached source, while the getter returns
        /// only the name.
        /// </summary>
        public string ImagemOperacaoTrue {
            get => imagemOperacaoTrue;
            set { imagemOperacaoTrue = value;
                imagemSourceOperacaoTrue = (ImageSource)converter.Convert(value, typeof(ImageSource), default, default);
            }
        }

        public string ImagemConfiguracaoTrue {
            get => imagemConfiguracaoTrue;
            set {
                imagemConfiguracaoTrue = value;
                imagemSourceConfiguracaoTrue = (ImageSource)converter.Convert(value, typeof(ImageSource), default, default);
            }
        }

        public string ImagemNavegacaoTrue {
            get => imagemNavegacaoTrue;
            set {
                imagemNavegacaoTrue = value;
                imagemSourceNavegacaoTrue = (ImageSource)converter.Convert(value, typeof(ImageSource), default, default);
            }
        }
        public string ImagemOperacaoFalse {
            get => imagemOperacaoFalse;
            set {
                imagemOperacaoFalse = value;
                imagemSourceOperacaoFalse = (ImageSource)converter.Convert(value, typeof(ImageSource), default, default);
            }
        }

        public string ImagemConfiguracaoFalse {
            get => imagemConfiguracaoFalse;
            set {
                imagemConfiguracaoFalse = value;
                imagemSourceConfiguracaoFalse = (ImageSource)converter.Convert(value, typeof(ImageSource), default, default);
            }
        }

        public string ImagemNavegacaoFalse {
            get => imagemNavegacaoFalse;
            set {
                imagemNavegacaoFalse = value;
                imagemSourceNavegacaoFalse = (ImageSource)converter.Convert(value, typeof(ImageSource), default, default);
            }
        }

        /// <summary>
        /// These initial empty names never pass through the converter, so the matching sources
        /// start null.
        /// </summary>
        private string imagemOperacaoTrue = string.Empty;
        private string imagemConfiguracaoTrue = string.Empty;
        private string imagemNavegacaoTrue = string.Empty;
        private string imagemOperacaoFalse = string.Empty;
        private string imagemConfiguracaoFalse = string.Empty;
        private string imagemNavegacaoFalse = string.Empty;


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Requires an ImageSource target and an EnumTelaRoot as both value and parameter.
            // Otherwise a plain new object is returned, not null.
            if (targetType == typeof(ImageSource) && value is EnumTelaRoot && parameter is EnumTelaRoot)
            {
                EnumTelaRoot eEstado = (EnumTelaRoot)value;
                EnumTelaRoot eParametro = (EnumTelaRoot)parameter;

                // For example, value Operacao with parameter Operacao returns the Operacao True
                // source. Value Navegacao with the same parameter returns the Operacao False
                // source.
                switch (eParametro)
                {
                    case EnumTelaRoot.Operacao:
                        return eEstado == eParametro ? imagemSourceOperacaoTrue : imagemSourceOperacaoFalse;
                    case EnumTelaRoot.Configuracao:
                        return eEstado == eParametro ? imagemSourceConfiguracaoTrue : imagemSourceConfiguracaoFalse;
                    case EnumTelaRoot.Navegacao:
                        return eEstado == eParametro ? imagemSourceNavegacaoTrue : imagemSourceNavegacaoFalse;
                }
                // Enum values outside the three cases fall back to the Operacao True source.
                return imagemSourceOperacaoTrue;
            }
            return new object();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        
    }
}
