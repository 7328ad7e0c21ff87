/*
 * Picks a color for one of three root screens. The parameter names the screen a view element
 * stands for, and the bound value names the current screen. The element gets that screen's True
 * color when the two match and its False color otherwise. The colors are stored as strings, all
 * empty by default, and are returned as strings even though a Color target is required.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor
{
    public class EstadoTelaRootColorConverter:IValueConverter
    {

        public string CorOperacaoTrue { get => corOperacaoTrue; set { corOperacaoTrue = value; } }
        public string CorConfiguracaoTrue { get => corConfiguracaoTrue; set { corConfiguracaoTrue = value; } }
        public string CorNavegacaoTrue { get => corNavegacaoTrue; set { corNavegacaoTrue = value; } }
        public string CorOperacaoFalse { get => corOperacaoFalse; set { corOperacaoFalse = value; } }
        public string CorConfiguracaoFalse { get => corConfiguracaoFalse; set { corConfiguracaoFalse = value; } }
        public string CorNavegacaoFalse { get => corNavegacaoFalse; set { corNavegacaoFalse = value; } }

        private string corOperacaoTrue = string.Empty;
        private string corConfiguracaoTrue = string.Empty;
        private string corNavegacaoTrue = string.Empty;
        private string corOperacaoFalse = string.Empty;
        private string corConfiguracaoFalse = string.Empty;
        private string corNavegacaoFalse = string.Empty;


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a Color target with an EnumTelaRoot as both value and parameter is handled.
            // Anything else yields a bare new object, not null.
            if (targetType == typeof(Color) && value is EnumTelaRoot && parameter is EnumTelaRoot)
            {
                EnumTelaRoot estado = (EnumTelaRoot)value;
                EnumTelaRoot telaRoot = (EnumTelaRoot)parameter;

                // For example, value Configuracao with parameter Navegacao returns
                // CorNavegacaoFalse.
                switch (telaRoot)
                {
                    case EnumTelaRoot.Operacao:
                        return estado == telaRoot ? corOperacaoTrue : corOperacaoFalse;
                    case EnumTelaRoot.Configuracao:
                        return estado == telaRoot ? corConfiguracaoTrue : corConfiguracaoFalse;
                    case EnumTelaRoot.Navegacao:
                        return estado == telaRoot ? corNavegacaoTrue : corNavegacaoFalse;
                }
                // A parameter outside the three named cases falls back to the Operacao True color.
                return corOperacaoTrue;
            }
            return new object();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        
    }
}
