/*
 * Starts each device module by resolving a selector from the host's services and running it on a
 * new session. The tests then check the Operação, Navegação and Relatório contents against
 * readings that the machine sends as "maquina Field value" commands. The last test builds the
 * content views directly from the service provider and pushes each one on a plain ContentPage.
 * Readings are written with a dot, and the screen shows them with a comma and two decimals, as 6.2
 * becomes "6,20".
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovas;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovasSimulado;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloPlantioDeMudasNenhum;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudas;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudasSimulado;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xunit;

namespace Georeferencing.Tests
{
    public class ConteudosTests
    {
        private static readonly string[] Leituras = { "maquina Velocidade 6.2", "maquina DistanciaPercorrida 500", "maquina QuantidadeDeCovas 200", "maquina HorasTrabalhadas 0.5" };

        /// <summary>
        /// The selector is taken from the services. GetRequiredService throws if the type is not
        /// registered, and the cast throws if it is not a LifecycleStep&lt;SessaoDoDispositivo,
        /// Void&gt;. The Terminal is built without opening Root, so the selector decides what is
        /// shown.
        /// </summary>
        private static Terminal Modulo(Type seletor)
        {
            var terminal = new Terminal(abrirRoot: false);
            terminal.Host.Executar((LifecycleStep<SessaoDoDispositivo, global::Void>)terminal.Host.Servicos.GetRequiredService(seletor), new SessaoDoDispositivo());
            return terminal;
        }

        [Theory]
        [InlineData(typeof(SeletorPlantioDeMudasMarcadorDeCovasApresentacao))]
        [InlineData(typeof(SeletorPlantioDeMudasMarcadorDeCovasSimuladoApresentacao))]
        [InlineData(typeof(SeletorSensorDeMudasApresentacao))]
        [InlineData(typeof(SeletorSensorDeMudasSimuladoApresentacao))]
        public void OperacaoMostraAsLeiturasQuandoAMaquinaAsInforma(Type seletor)
        {
            var terminal = Modulo(seletor);
            string antes = terminal.Fazer("tap Operação");
            // Checking the value before the readings proves that the later "6,20" comes from the
            // machine and not from a default.
            Assert.DoesNotContain("Label \"6,20\"", antes);

            string tela = terminal.Fazer(Leituras);
            Assert.Contains("Label \"6,20\"", tela);       // velocidade, km/h
            Assert.Contains("0,15", tela);                 // área trabalhada: 500 m x 3 m
            Assert.Contains("Label \"Distância entre covas\"", tela);
        }

        [Fact]
        public void NavegacaoMostraMapaMenuDeVistaERealinhamento()
        {
            var simulado = Modulo(typeof(SeletorPlantioDeMudasMarcadorDeCovasSimuladoApresentacao));
            string tela = simulado.Fazer("tap Navegação", "tap Power", "maquina Latitude -22.5", "maquina Latitude -22.6");
            // After Power and two latitude readings, the map reports one telemetry group, and
            // Marcar adds a second.
            Assert.Contains("Label \"Mapa: 1 veículos, 1 implementos, 1 grupos de telemetria (2D", tela);
            Assert.Contains("2 grupos de telemetria", simulado.Fazer("tap Marcar"));
            tela = simulado.Fazer("maquina DistanceToLine 1.5", "maquina LineNumber 4", "maquina ArrowOn 2");
            // Splitting on the label text gives one more piece than there are occurrences, so
            // Length - 1 counts how many times the label appears.
            Assert.Equal(2, tela.Split("Label \"Linha 4: 1,50 m (seta 2)\"").Length - 1);   // both light bars guide

            var sensor = Modulo(typeof(SeletorSensorDeMudasSimuladoApresentacao));
            tela = sensor.Fazer("tap Navegação", "tap Power", "maquina Latitude -22.5", "maquina Latitude -22.6");
            Assert.Contains("1 grupos de telemetria", tela);   // the trail, not the (empty) marks

            var terminal = Modulo(typeof(SeletorPlantioDeMudasMarcadorDeCovasApresentacao));
            tela = terminal.Fazer("tap Navegação");
            Assert.Contains("Label \"Mapa: 1 veículos, 1 implementos", tela);

            tela = terminal.Fazer("tap Vista");
            Assert.Contains("Label \"Fechar\"", tela);
            // Opening Vista swaps its label for Fechar, and closing does the reverse.
            Assert.DoesNotContain("Label \"Vista\"", tela);
            Assert.Contains("(3D", terminal.Fazer("tap Perspectiva", "tap Vista"));
            Assert.Contains("zoom 2x", terminal.Fazer("tap Zoom +"));
            tela = terminal.Fazer("tap Fechar");
            Assert.Contains("Label \"Vista\"", tela);
            Assert.DoesNotContain("Label \"Fechar\"", tela);

            // An Image's shown text is ImageName of its file, the last two dot-separated pieces,
            // so a tap can target "icone_manobra_impedida.png" by exact text.
            Assert.Contains("Label \"Realinhar\"", terminal.Fazer("tap icone_manobra_impedida.png"));
            tela = terminal.Fazer("tap - 5 cm");
            Assert.DoesNotContain("Label \"Realinhar\"", tela);
            Assert.Contains("RealinharEsquerda", terminal.Host.Maquina.ComandosRecebidos);
        }

        [Fact]
        public void PintarTrajetoriaLigaEDesligaATrilhaNoMapa()
        {
            var terminal = Modulo(typeof(SeletorPlantioDeMudasMarcadorDeCovasApresentacao));
            terminal.Fazer("tap Navegação", "tap icone_pintura.png", "tap Power", "maquina Latitude -22.5");
            // The first tap on the paint icon comes before Power and the reading and leaves no
            // group, while the second tap followed by a reading gives one, so each tap toggles the
            // trail.
            Assert.Contains("0 grupos de telemetria", terminal.Fazer("tap Relatorio"));
            terminal.Fazer("tap Navegação", "tap icone_pintura.png", "maquina Latitude -22.6");
            Assert.Contains("1 grupos de telemetria", terminal.Fazer("tap Relatorio"));
        }

        [Fact]
        public void NavegacaoDoNenhumMostraABarraDeLuz()
        {
            var terminal = Modulo(typeof(SeletorPlantioDeMudasNenhumApresentacao));
            string tela = terminal.Fazer("tap Navegação", "maquina DistanceToLine 1.5", "maquina LineNumber 4", "maquina ArrowOn 2");
            Assert.Contains("Label \"Linha 4: 1,50 m (seta 2)\"", tela);
            Assert.Contains("Label \"Fechar\"", terminal.Fazer("tap Vista"));
            Assert.Contains("Label \"Vista\"", terminal.Fazer("tap Fechar"));
        }

        [Fact]
        public void RelatorioMostraAreasEMapa()
        {
            var terminal = Modulo(typeof(SeletorSensorDeMudasApresentacao));
            string tela = terminal.Fazer(Leituras);
            // TotalHa is sent after the readings, and the page still shows the 0,15 travelled
            // area.
            tela = terminal.Fazer("maquina TotalHa 2", "tap Relatorio");
            Assert.Contains("Label \"Percorrida\"", tela);
            Assert.Contains("0,15", tela);
            Assert.Contains("Label \"Mapa:", tela);
        }

        [Fact]
        public void ConteudosGeoFuncionamQuandoCriadosComSeusModelos()
        {
            // This Terminal opens Root. The readings are sent before any content exists, so each
            // view shows them as soon as it is created.
            var terminal = new Terminal();
            terminal.Fazer(Leituras);
            // ActivatorUtilities fills the view's constructor from the host's services. Each view
            // is pushed on the main page's navigation inside a new ContentPage, and the screen is
            // returned.
            string Mostrar(Type tipo)
            {
                var conteudo = (View)ActivatorUtilities.CreateInstance(terminal.Host.Servicos, tipo);
                Application.Current.MainPage.Navigation.PushAsync(new ContentPage { Content = conteudo });
                return terminal.Tela;
            }

            Assert.Contains("Label \"Aplicativo\"", Mostrar(typeof(ConteudoCentralConfiguracaoGeo)));
            Assert.Contains("Label \"6,20\"", Mostrar(typeof(ConteudoCentralOperacaoGeo)));
            // The map content shows Fechar only after Vista is tapped, so the two screens are
            // joined before searching.
            Assert.Contains("Label \"Fechar\"", Mostrar(typeof(ConteudoCentralNavegacaoGeo)) + terminal.Fazer("tap Vista"));
            Assert.Contains("Label \"Área Total:0,15 Ha\"", Mostrar(typeof(ConteudoCentralRelatorioGeo)));
        }
    }
}
