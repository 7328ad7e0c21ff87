/*
 * Checks the value converters and template selectors one at a time. Each test calls Convert or
 * SelectTemplate directly with a value, a target type and a parameter, then asserts on the
 * returned object. No page or binding is involved. Besides the normal mappings, the tests fix what
 * each converter returns on input it does not handle: null, the text "Erro", the input unchanged,
 * a bare object, or an exception. Image results are compared by file name through the Arquivo
 * helper.
 */
using System;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.TemplateSelector;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloPlantioDeMudas.TiposControlador;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Geographic;
using Xamarin.Forms;
using Xunit;

namespace Georeferencing.Tests
{
    public class ConversoresTests
    {
        /// <summary>
        /// Each color is built once, so an expected value and the value set on a converter are
        /// equal Color structs, and Assert.Equal compares them by their components.
        /// </summary>
        private static readonly Color Amarelo = Color.FromHex("#F6E500"), Cinza = Color.FromHex("#717171"), Laranja = Color.FromHex("#F6A500"), Verde = Color.FromHex("#789720");

        /// <summary>
        /// Unwraps a FileImageSource so that the tests can compare file names. A null result would
        /// throw here instead of failing an assertion, so null results are checked with Assert.Null
        /// directly.
        /// </summary>
        private static string Arquivo(object imagem) => ((FileImageSource)imagem).File;

        [Fact]
        public void EstadosDoBotaoEscolhemCorEImagemDeCadaEstado()
        {
            // Every state gets its own color, so each assertion below can only pass if the
            // converter picked the property for that state.
            var cor = new EstadosDoBotaoToBgColorConverter { CorEstadoNormal = Color.White, CorEstadoAtencao = Amarelo, CorEstadoDesabilitado = Cinza, CorEstadoErro = Color.Red, CorEstadoPressionado = Laranja };
            Assert.Equal(Laranja, cor.Convert(EstadosDoBotao.Pressionado, typeof(Color), null, null));
            Assert.Equal(Amarelo, cor.Convert(EstadosDoBotao.Atencao, typeof(Color), null, null));
            Assert.Equal(Cinza, cor.Convert(EstadosDoBotao.Desabilitado, typeof(Color), null, null));
            Assert.Equal(Color.Red, cor.Convert(EstadosDoBotao.Erro, typeof(Color), null, null));
            // NormalDesabilitado takes the normal color (White), not the disabled one (Cinza).
            Assert.Equal(Color.White, cor.Convert(EstadosDoBotao.NormalDesabilitado, typeof(Color), null, null));

            // The image converter follows the same state-to-property mapping as the color
            // converter, but with file paths.
            var imagem = new EstadosDoBotaoToImageConverter { PathImageEstadoNormal = "n.png", PathImageAtencao = "a.png", PathImageDesabilitado = "d.png", PathImageErro = "e.png", PathImagePressionado = "p.png" };
            Assert.Equal("p.png", Arquivo(imagem.Convert(EstadosDoBotao.Pressionado, typeof(ImageSource), null, null)));
            Assert.Equal("n.png", Arquivo(imagem.Convert(EstadosDoBotao.NormalDesabilitado, typeof(ImageSource), null, null)));
            Assert.Equal("e.png", Arquivo(imagem.Convert(EstadosDoBotao.Erro, typeof(ImageSource), null, null)));
            // The string "Pressionado" gives null, so the converter checks that the value is an
            // EstadosDoBotao and does not look at its text.
            Assert.Null(imagem.Convert("Pressionado", typeof(ImageSource), null, null));
            // A valid state with a target type other than ImageSource also gives null, so the
            // target type is checked as well.
            Assert.Null(imagem.Convert(EstadosDoBotao.Erro, typeof(string), null, null));
        }

        [Fact]
        public void BooleanosViramImagemTextoECor()
        {
            var imagem = new BooleanToImageSourceConverter { ImageNameWhenTrue = "sim.png", ImageNameWhenFalse = "nao.png" };
            Assert.Equal("sim.png", Arquivo(imagem.Convert(true, typeof(ImageSource), null, null)));
            Assert.Equal("nao.png", Arquivo(imagem.Convert(false, typeof(ImageSource), null, null)));
            // The string "true" is not a bool, so the result is null and not the false image.
            Assert.Null(imagem.Convert("true", typeof(ImageSource), null, null));

            // TextWhenFalse is left unset, and the false case below shows that an unset false text
            // comes back as string.Empty.
            var texto = new BooleanToStringConverter { TextWhenTrue = "Ligado" };
            Assert.Equal("Ligado", texto.Convert(true, typeof(string), null, null));
            Assert.Equal(string.Empty, texto.Convert(false, typeof(string), null, null));
            // A value that is not a bool is passed through unchanged: the boxed int 3 comes back,
            // not a string.
            Assert.Equal(3, texto.Convert(3, typeof(string), null, null));

            var cor = new BooleanToColorConverter { ColorWhenTrue = Verde, ColorWhenFalse = Color.Red };
            Assert.Equal(Verde, cor.Convert(true, typeof(Color), null, null));
            Assert.Equal(Color.Red, cor.Convert(false, typeof(Color), null, null));
            // A bool asked for as a string gives null, because this converter only answers when
            // the target type is Color.
            Assert.Null(cor.Convert(true, typeof(string), null, null));
        }

        [Fact]
        public void VelocidadePosicaoETipoDeControlador()
        {
            // A KilometrePerHour gives its float value. A plain double gives the string "Erro"
            // instead of a number, so a binding can receive a string where it expects a float.
            Assert.Equal(7.5f, new ConverterVelocidadeParaFloat().Convert(new KilometrePerHour(7.5f), typeof(float), null, null));
            Assert.Equal("Erro", new ConverterVelocidadeParaFloat().Convert(7.5, typeof(float), null, null));
            // The expected text is built with the same Value.ToString() call, so the assertion
            // holds under any current culture.
            Assert.Equal(new KilometrePerHour(12f).Value.ToString(), new ConverterVelocidadeParaString().Convert(new KilometrePerHour(12f), typeof(string), null, null));
            Assert.Equal("Erro", new ConverterVelocidadeParaString().Convert("12", typeof(string), null, null));

            var posicao = new ConverterPosicao2DparaString();
            // An EarthArc is formatted through ToArcMeasurement(). Null gives the boxed int 0, and
            // any other value comes back unchanged.
            Assert.Equal(new EarthArc(-22.5).ToArcMeasurement().ToString(), posicao.Convert(new EarthArc(-22.5), typeof(string), null, null));
            Assert.Equal(0, posicao.Convert(null, typeof(string), null, null));
            Assert.Equal("x", posicao.Convert("x", typeof(string), null, null));

            var tipo = new EnumTipoControladorToBoolConverter();
            // Takes the first two enum members from GetValues, so the test does not depend on
            // member names but needs at least two members. The result is true only when the value
            // equals the parameter. A parameter that is not of the enum type gives false.
            var valores = (EnumTipoControlador[])Enum.GetValues(typeof(EnumTipoControlador));
            Assert.Equal(true, tipo.Convert(valores[0], typeof(bool), valores[0], null));
            Assert.Equal(false, tipo.Convert(valores[0], typeof(bool), valores[1], null));
            Assert.Equal(false, tipo.Convert(valores[0], typeof(bool), "x", null));
        }

        [Fact]
        public void EstadoDaTelaRootMarcaATelaAtual()
        {
            // The converter returns the configured string itself, not a Color. The parameter
            // chooses the screen pair, and whether the value equals it chooses True or False.
            // Value Configuracao with parameter Operacao gives CorOperacaoFalse "#2". Value
            // Operacao with parameter Navegacao gives CorNavegacaoFalse "#6".
            var cor = new EstadoTelaRootColorConverter { CorOperacaoTrue = "#1", CorOperacaoFalse = "#2", CorConfiguracaoTrue = "#3", CorConfiguracaoFalse = "#4", CorNavegacaoTrue = "#5", CorNavegacaoFalse = "#6" };
            Assert.Equal("#1", cor.Convert(EnumTelaRoot.Operacao, typeof(Color), EnumTelaRoot.Operacao, null));
            Assert.Equal("#2", cor.Convert(EnumTelaRoot.Configuracao, typeof(Color), EnumTelaRoot.Operacao, null));
            Assert.Equal("#6", cor.Convert(EnumTelaRoot.Operacao, typeof(Color), EnumTelaRoot.Navegacao, null));
            // With a target type other than Color, the result is an instance of exactly object
            // (IsType is strict about the type), not null and not a string.
            Assert.IsType<object>(cor.Convert(EnumTelaRoot.Navegacao, typeof(string), EnumTelaRoot.Operacao, null));

            var imagem = new EstadoTelaRootImageConverter { ImagemOperacaoTrue = "op1.png", ImagemOperacaoFalse = "op0.png", ImagemConfiguracaoTrue = "cf1.png", ImagemConfiguracaoFalse = "cf0.png", ImagemNavegacaoTrue = "nv1.png", ImagemNavegacaoFalse = "nv0.png" };
            Assert.Equal("cf1.png", Arquivo(imagem.Convert(EnumTelaRoot.Configuracao, typeof(ImageSource), EnumTelaRoot.Configuracao, null)));
            Assert.Equal("nv0.png", Arquivo(imagem.Convert(EnumTelaRoot.Operacao, typeof(ImageSource), EnumTelaRoot.Navegacao, null)));
            // A null parameter also gives a bare object, the same fallback as a wrong target type.
            Assert.IsType<object>(imagem.Convert(EnumTelaRoot.Operacao, typeof(ImageSource), null, null));
        }

        [Fact]
        public void ConteudoDoSeletorViraSuaVistaUmaVezPorModelo()
        {
            // The converter keeps one view for each model instance, so one converter must be used
            // for both Convert calls below.
            var conversor = new PaginaSeletorConteudoCentralConverter();
            var modelo = new Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovas.ConteudoCentralOperacaoMarcadorDeCovasViewModel();

            // The model's type decides which concrete view is created, and the model is placed in
            // the view's Conteudo.
            var vista = Assert.IsType<Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovas.ConteudoCentralOperacaoMarcadorDeCovas>(conversor.Convert(modelo, typeof(View), null, null));
            Assert.Same(modelo, vista.Conteudo);
            // A second call with the same model returns the same view instance; it is not rebuilt.
            Assert.Same(vista, conversor.Convert(modelo, typeof(View), null, null));
            Assert.Null(conversor.Convert(null, typeof(View), null, null));
            // Null gives null, while a value with no matching view throws
            // InvalidOperationException instead of returning null.
            Assert.Throws<InvalidOperationException>(() => conversor.Convert("sem vista", typeof(View), null, null));
        }

        [Fact]
        public void SeletoresDeTemplateEscolhemPorTipoEPorTela()
        {
            // Three separate DataTemplate instances, so Assert.Same can tell which property the
            // selector returned.
            DataTemplate marcador = new DataTemplate(() => new Label()), sensor = new DataTemplate(() => new Label()), nenhum = new DataTemplate(() => new Label());
            var controlador = new ControladorDePlantioTemplateSelector { MarcadorDeCovas = marcador, SensorDeMudas = sensor, Nenhum = nenhum };
            Assert.Same(sensor, controlador.SelectTemplate(IdentidadeTipoControladorPlantioDeMudas.SensorDeMuda, null));
            Assert.Same(marcador, controlador.SelectTemplate(IdentidadeTipoControladorPlantioDeMudas.MarcadorDeCovas, null));
            // The advanced marker type shares the plain marker template.
            Assert.Same(marcador, controlador.SelectTemplate(IdentidadeTipoControladorPlantioDeMudas.MarcadordeCovasAvancado, null));
            Assert.Same(nenhum, controlador.SelectTemplate(IdentidadeTipoControladorPlantioDeMudas.Nenhum, null));
            // A string with an enum member's name is not the enum, so it falls to Nenhum.
            Assert.Same(nenhum, controlador.SelectTemplate("SensorDeMuda", null));

            DataTemplate operacao = new DataTemplate(() => new Label()), configuracao = new DataTemplate(() => new Label()), navegacao = new DataTemplate(() => new Label());
            var root = new RootTemplateSelector { Operacao = operacao, Configuracao = configuracao, Navegacao = navegacao };
            Assert.Same(configuracao, root.SelectTemplate(EnumTelaRoot.Configuracao, null));
            Assert.Same(navegacao, root.SelectTemplate(EnumTelaRoot.Navegacao, null));
            // Null selects Operacao, but an undefined enum value such as 99 throws
            // InvalidOperationException.
            Assert.Same(operacao, root.SelectTemplate(null, null));
            Assert.Throws<InvalidOperationException>(() => root.SelectTemplate((EnumTelaRoot)99, null));
        }
    }
}
