/*
 * Exercises the root page through the Terminal. Machine readings and taps go in as text commands.
 * The tests then assert on the rendered labels, on the commands and parameters the simulated
 * machine received, and on where a pop-up is placed. Each test builds a new Terminal, which opens
 * the root page at once. The expected numbers use comma decimals and dot thousands separators, as
 * the screen shows them.
 */
using System.Linq;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.PopUp;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo;
using Xamarin.Forms;
using Xunit;

namespace Georeferencing.Tests
{
    public class RootTests
    {
        [Fact]
        public void RootMostraOsIndicadoresCalculadosDasLeiturasDaMaquina()
        {
            var terminal = new Terminal();
            Assert.Contains("== Page Root \"AreaDeApontamento\" ==", terminal.Tela);
            // A label's value is rendered on the next line, indented by two spaces, so a caption
            // and its value are matched as one string.
            Assert.Contains("Label \"Covas/Ha:\"\n  Label \"0,00\"", terminal.Tela);

            // The readings are chosen so that each indicator shows a different number and the
            // assertions below cannot match the wrong label.
            string tela = terminal.Fazer("maquina Velocidade 7.5", "maquina DistanciaPercorrida 2000", "maquina QuantidadeDeCovas 800", "maquina HorasTrabalhadas 0.5");

            Assert.Contains("Label \"7,50\"", tela);      // km/h
            Assert.Contains("Label \"0,60\"", tela);      // 2000 m x 3 m entre linhas = 0,6 ha
            Assert.Contains("Label \"1,20\"", tela);      // 0,6 ha em 0,5 h
            Assert.Contains("Label \"2,50\"", tela);      // dose real: 2000 m / 800 covas
            Assert.Contains("Label \"800\"", tela);       // total de covas
            Assert.Contains("Label \"1.333,33\"", tela);  // covas por hectare
        }

        [Fact]
        public void PowerLigaEDesligaOControlador()
        {
            var terminal = new Terminal();
            // The power button's text is the current state, so tapping Desligado turns the
            // controller on and sends Ligar.
            Assert.Contains("Label \"Ligado\"", terminal.Fazer("tap Desligado"));
            Assert.Contains("Label \"Desligado\"", terminal.Fazer("tap Ligado"));
            Assert.Equal(new[] { "Ligar", "Desligar" }, terminal.Host.Maquina.ComandosRecebidos);
        }

        [Fact]
        public void MarcarManualEnviaUmaMarcaEASetaSegueOMarcador()
        {
            var terminal = new Terminal();
            // A manual mark is counted at once (total 1) and sends Marcar. The arrow stays grey
            // until the machine reports the marker as fired.
            string tela = terminal.Fazer("tap Marcar manual", "maquina DistanciaPercorrida 3");

            Assert.Equal(new[] { "Marcar" }, terminal.Host.Maquina.ComandosRecebidos);
            Assert.Contains("Label \"Total de covas:\"\n  Label \"1\"", tela);
            Assert.Contains("Label \"3,00\"", tela);
            Assert.Contains("img_seta_para_baixo_cinza.png", tela);
            Assert.DoesNotContain("img_seta_para_baixo_verde.png", tela);

            tela = terminal.Fazer("maquina MarcadorAcionado 1");
            Assert.Contains("img_seta_para_baixo_verde.png", tela);
        }

        [Fact]
        public void DoseTeoricaConfirmadaVaiAoControladorEVoltarDescarta()
        {
            var terminal = new Terminal();
            // Cancelar sends nothing, even after a field was changed.
            terminal.Fazer("tap Dose teórica", "type Distância entre covas 9", "tap Cancelar");
            Assert.Empty(terminal.Host.Maquina.ComandosRecebidos);

            // Subscribes only after the cancelled dialog, so only the confirmed send is recorded.
            // The loading flag must turn on and then off.
            var carregando = new System.Collections.Generic.List<bool>();
            var doseTeorica = terminal.Host.Obter<ConfiguracaoDoseTeoricaViewModel>();
            ((System.ComponentModel.INotifyPropertyChanged)doseTeorica).PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(doseTeorica.ExibirCarregamento))
                {
                    carregando.Add(doseTeorica.ExibirCarregamento);
                }
            };
            string tela = terminal.Fazer("tap Dose teórica");
            // The field shows 2 again, so the 9 typed before Cancelar was not kept.
            Assert.Contains("Entry = \"2\"", tela);
            // Comma-decimal input is parsed, so 2,5 arrives as 2.5.
            tela = terminal.Fazer("type Distância entre covas 2,5", "type Distância entre linhas 3,2", "tap Confirmar");

            Assert.Contains("== Page Root", tela);
            Assert.Contains("Label \"2,5\"", tela);
            Assert.Equal(new[] { "EnviarParametros" }, terminal.Host.Maquina.ComandosRecebidos);
            Assert.Equal(new[] { true, false }, carregando);
            Assert.Equal(2.5, terminal.Host.Maquina.ParametrosRecebidos.DistanciaEntreCovasEmMetrosNoDoseTeorica);
            // The distance between lines arrives in DistanciaEntreCovasEmLinhasNaDoseTeorica.
            Assert.Equal(3.2, terminal.Host.Maquina.ParametrosRecebidos.DistanciaEntreCovasEmLinhasNaDoseTeorica);
        }

        [Fact]
        public void PopUpsDoMarcadorLevamAoControleEAoEndereco()
        {
            var terminal = new Terminal();
            string tela = terminal.Fazer("tap Marcador", "tap Configuração Avançada", "tap Configurar Controle");
            Assert.Contains("== Page ConfiguracaoDeControleDoMarcador ==", tela);
            tela = terminal.Fazer("type Tempo de acionamento 300000", "tap Confirmar");
            Assert.Contains("== Page Root", tela);
            // The actuation time is sent as a float number of microseconds.
            Assert.Equal(300000f, terminal.Host.Maquina.ParametrosRecebidos.TempoDeAcionamentoMicrossegundo);

            // Mód fills EnderecoMicrocontrolador and Válvula fills EnderecoComponente.
            tela = terminal.Fazer("tap Marcador", "tap Configuração Avançada", "tap Configurar Endereço", "type Mód 3", "type Válvula 5", "tap Confirmar");
            Assert.Contains("== Page Root", tela);
            Assert.Equal(3, terminal.Host.Maquina.ParametrosRecebidos.EnderecoMicrocontrolador);
            Assert.Equal(5, terminal.Host.Maquina.ParametrosRecebidos.EnderecoComponente);

            tela = terminal.Fazer("tap Marcador", "tap Configuração Avançada", "tap Configurar Controle", "type Tempo de acionamento 1", "back");
            Assert.Contains("== Page Root", tela);
            // The two earlier confirmations each recorded one command. Leaving with back adds
            // none, so the typed 1 is dropped.
            Assert.Equal(2, terminal.Host.Maquina.ComandosRecebidos.Count);
        }

        [Fact]
        public void PopUpsDoSensorLevamAoEndereco()
        {
            var terminal = new Terminal();
            // Switching the control type to the sensor on the app configuration screen makes the
            // root page show the Sensor element in place of the marker.
            terminal.Executar<ConfiguracaoDoAplicativo>();
            string tela = terminal.Fazer("type Tipo de Contole Sensor de Mudas", "tap Confirmar");
            Assert.Contains("Label \"Sensor\"", tela);

            tela = terminal.Fazer("tap Sensor", "tap Configuração Avançada");
            Assert.Contains("== PopUp SensorMudaAvancadoPopUp ==", tela);
            // From the sensor's advanced pop-up, this path sets the module address, which arrives
            // as EnderecoMicrocontrolador 2.
            tela = terminal.Fazer("tap Distância entre GPS", "type Mód 2", "tap Confirmar");
            Assert.Contains("== Page Root", tela);
            Assert.Equal(2, terminal.Host.Maquina.ParametrosRecebidos.EnderecoMicrocontrolador);
            Assert.Contains("== PopUp SensorMudaPopUp ==", terminal.Fazer("tap Sensor"));
            // "fora" closes the pop-up, as if tapping outside it.
            Assert.Contains("== Page Root", terminal.Fazer("fora"));
        }

        [Fact]
        public void PopUpAbreAoLadoDoElementoTocado()
        {
            var terminal = new Terminal();
            // The root page is captured before any pop-up covers it, so its elements can still be
            // found after TopPage changes.
            var root = TextRenderer.TopPage;
            AssertAoLado(Terminal.Primeiro<BotaoNodo>(root), terminal, "tap Marcador");

            terminal.Fazer("back");
            terminal.Executar<ConfiguracaoDoAplicativo>();
            terminal.Fazer("type Tipo de Contole Sensor de Mudas", "tap Confirmar");
            // In sensor mode the tapped element is the frame named frmSensor.
            AssertAoLado(Terminal.Primeiro<Frame>(root, "frmSensor"), terminal, "tap Sensor");
        }

        /// <summary>
        /// Checks only the horizontal position: the pop-up content must lie wholly to the right or
        /// wholly to the left of the tapped element. Vertical overlap is allowed.
        /// </summary>
        private static void AssertAoLado(VisualElement tocado, Terminal terminal, string toque)
        {
            terminal.Fazer(toque);
            var conteudo = (View)((PopUpPosicionavel)TextRenderer.TopPage).Content;
            double esquerda = 0;
            // Adds up X for the element and its ancestors to get its left edge within the page.
            // The loop stops at the Page or at a parent that is not a VisualElement.
            for (Element e = tocado; e is VisualElement v && !(e is Page); e = e.Parent)
            {
                esquerda += v.X;
            }
            // Positive widths prove that layout has run, since with zero widths the side check
            // below would pass without meaning anything.
            Assert.True(tocado.Width > 0 && conteudo.Width > 0);
            Assert.True(conteudo.X >= esquerda + tocado.Width || conteudo.X + conteudo.Width <= esquerda, $"pop-up em {conteudo.Bounds}, tocado em x={esquerda}");
        }
    }
}
