/*
 * Checks that TranslatorExtension looks a key up in the resources.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Traducao;
using Xunit;

namespace Georeferencing.Tests
{
    public class TextosTests
    {
        [Fact]
        public void TextoDaListaVemDoResx()
        {
            Assert.Equal("Marcar manual", new TranslatorExtension { Text = "OperacaoLabelMarcarManual" }.ProvideValue(null));
            // An unknown key comes back as the key text itself.
            Assert.Equal("ChaveInexistente", new TranslatorExtension { Text = "ChaveInexistente" }.ProvideValue(null));
        }
    }
}
