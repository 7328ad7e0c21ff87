using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Traducao
{
    /// <summary>
    /// The XAML markup extension listaDeTextos:Translator: the ListaTextos text whose key is Text (the key itself when there is none).
    /// </summary>
    [ContentProperty("Text")]
    public class TranslatorExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // ResourceManager.GetString throws on a null name, so a null key gives null instead.
            if (Text == null)
            {
                return null;
            }

            return ListaTextos.ResourceManager.GetString(Text, ListaTextos.Culture) ?? Text;
        }
    }
}
