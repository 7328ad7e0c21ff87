/*
 * Drives the application end to end through the Terminal's text commands and asserts on the
 * rendered screen text and on what the simulated machine received. "tap" presses an element by its
 * text or name, "type" fills a field, "back" and "fora" close pages, and "maquina" feeds a machine
 * reading. Commands run in the order given, and Fazer returns only the screen after the last one.
 * Two entry points skip the root page: Aplicativos opens the app list, and Modulo<T> runs one
 * module page directly with a new SessaoDoDispositivo.
 */
using System.Linq;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovas;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovasSimulado;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloPlantioDeMudasNenhum;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudasSimulado;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloPlantioDeMudas;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xunit;

namespace Georeferencing.Tests
{
    public class ModulosTests
    {
        /// <summary>
        /// The root page is not opened, so the app list is the first screen. The task returned by
        /// AbrirAplicativos is not kept here.
        /// </summary>
        private static Terminal Aplicativos()
        {
            var terminal = new Terminal(abrirRoot: false);
            terminal.Host.AbrirAplicativos();
            return terminal;
        }

        /// <summary>A module that no page opens, run by the host with a device session.</summary>
        private static Terminal Modulo<T>() where T : LifecycleStep<SessaoDoDispositivo, global::Void>
        {
            var terminal = new Terminal(abrirRoot: false);
            // The module is resolved from the host and run as the host runs it, bypassing any page
            // that would open it.
            terminal.Host.Executar(terminal.Host.Obter<T>(), new SessaoDoDispositivo());
            return terminal;
        }

        [Fact]
        public void EscolhaDoControladorAbreOModuloESairVolta()
        {
            var terminal = Aplicativos();
            Assert.Contains("Label \"Escolha um controlador para iniciar:\"", terminal.Tela);

            // Choosing the Pistão controller opens the marker module on its configuration bar,
            // which shows the Trabalho label.
            string tela = terminal.Fazer("tap Pistão");
            Assert.Contains("== Page SeletorPlantioDeMudasMarcadorDeCovasApresentacao ==", tela);
            Assert.Contains("engrenagem_chumbo.png", tela);
            Assert.Contains("Label \"Trabalho\"", tela);

            // Sair and the system back both return to the app list, each from a different module.
            Assert.Contains("== Page TelaAplicativosApresentacao ==", terminal.Fazer("tap Sair"));
            Assert.Contains("== Page SeletorSensorDeMudasApresentacao ==", terminal.Fazer("tap Sensor"));
            Assert.Contains("== Page TelaAplicativosApresentacao ==", terminal.Fazer("back"));

            // A second AbrirAplicativos call returns a task that completes only when the list is
            // left through Voltar.
            var tarefa = terminal.Host.AbrirAplicativos();
            terminal.Fazer("tap Voltar");
            Assert.True(tarefa.IsCompleted);
        }

        [Fact]
        public void BarraEsquerdaTrocaOConteudoEABarraDireita()
        {
            var terminal = Aplicativos();
            terminal.Fazer("tap Pistão");

            // The left bar replaces the central content and the right bar together: Operação
            // removes the configuration-only Trabalho label.
            string tela = terminal.Fazer("tap Operação");
            Assert.Contains("operario_chumbo.png", tela);
            Assert.Contains("Label \"Marcação de Cova\"", tela);
            Assert.DoesNotContain("Label \"Trabalho\"", tela);

            tela = terminal.Fazer("tap Navegação");
            // Only the start of the map label is checked, because the text continues after the
            // vehicle count.
            Assert.Contains("Label \"Mapa: 1 veículos", tela);
            Assert.Contains("Label \"Marcar\"", tela);

            // The report view drops the Marcar button that the navigation view showed.
            tela = terminal.Fazer("tap Relatorio");
            Assert.Contains("Label \"Sem Percorrer\"", tela);
            Assert.DoesNotContain("Label \"Marcar\"", tela);

            Assert.Contains("Label \"Trabalho\"", terminal.Fazer("tap Configuração"));
        }

        [Fact]
        public void PowerMarcarETrabalhoAgemNoControlador()
        {
            var terminal = Aplicativos();
            terminal.Fazer("tap Sensor");

            Assert.Contains("Label \"Ligado\"", terminal.Fazer("tap Power"));
            // The commands are recorded in the order they were sent: Power first, then Marcar.
            terminal.Fazer("tap Navegação", "tap Marcar");
            Assert.Equal(new[] { "Ligar", "Marcar" }, terminal.Host.Maquina.ComandosRecebidos);

            var modelo = terminal.Host.Obter<ModeloAplicacaoControladorPlantioDeMudas>();
            // Tapping Trabalho before the machine reports any job leaves TrabalhoSelecionado null.
            // Once the machine reports job 5, the same tap selects it.
            terminal.Fazer("tap Configuração", "tap Trabalho");
            Assert.Null(modelo.TrabalhoSelecionado);
            terminal.Fazer("maquina Trabalho 5", "tap Trabalho");
            Assert.NotNull(modelo.TrabalhoSelecionado);
        }

        [Fact]
        public void NenhumInicializaFinalizaELigaOControlador()
        {
            var terminal = Modulo<SeletorPlantioDeMudasNenhumApresentacao>();
            // The Nenhum module sends Inicializar and Finalizar as separate commands around Ligar.
            terminal.Fazer("tap Inicializar", "tap Power", "tap Finalizar");
            Assert.Equal(new[] { "Inicializar", "Ligar", "Finalizar" }, terminal.Host.Maquina.ComandosRecebidos);
        }

        [Fact]
        public void MenusDaConfiguracaoAbremAsTelasDoDispositivoEDoGps()
        {
            var terminal = Aplicativos();
            terminal.Fazer("tap Pistão");
            // Only the final page of the two taps is returned, and back returns to the module
            // page.
            Assert.Contains("== Page InformacaoSistema ==", terminal.Fazer("tap Aplicativo", "tap Informação do Dispositivo"));
            Assert.Contains("== Page SeletorPlantioDeMudasMarcadorDeCovasApresentacao ==", terminal.Fazer("back"));

            string tela = terminal.Fazer("tap GPS", "tap Configuração do GPS");
            // The picker shows 115200 before anything is typed.
            Assert.Contains("Picker = \"115200\"", tela);
            terminal.Fazer("type Baudrate 9600", "tap Confirmar");
            Assert.Equal("9600", terminal.Host.Maquina.ParametrosGpsRecebidos.Baudrate.ToString());
            // A port typed and then left with back is discarded, so reopening the page shows COM1
            // again.
            Assert.Contains("Picker = \"COM1\"", terminal.Fazer("tap GPS", "tap Configuração do GPS", "type Porta COM3", "back", "tap GPS", "tap Configuração do GPS"));
            terminal.Fazer("back");

            tela = terminal.Fazer("maquina Latitude -22.5", "maquina NumSatelites 9", "tap GPS", "tap Informação");
            Assert.Contains("== Page InformacaoDoGps ==", tela);
            // Latitude is shown with six decimals and a comma separator.
            Assert.Contains("Label \"-22,500000\"", tela);
            Assert.Contains("Label \"9\"", tela);
            // Adding a second working device keeps the first one as the GPS target, with 1
            // position. Selecting the new device, whose status is empty, shows 0. Tela re-renders
            // without a command, so both changes appear at once.
            var monitor = terminal.Host.Obter<MonitorDispositivos>().MonitorDispositivosTrabalhando;
            monitor.DispositivosTrabalhando.Add(new DispositivoTrabalhando("Outra", new StatusDispositivo(new StatusSensorPosicao())));
            Assert.Contains("Alvo GPS: 1 posições", terminal.Tela);
            monitor.Selecionado = monitor.DispositivosTrabalhando[1];
            Assert.Contains("Alvo GPS: 0 posições", terminal.Tela);
            terminal.Fazer("back");

            Assert.Contains("== PopUp MarcadorDeCovasPopUp ==", terminal.Fazer("tap Pistão", "tap Configurar Pistão"));
            terminal.Fazer("back", "tap Sair", "tap Sensor");
            Assert.Contains("== Page InformacaoGpsSensor ==", terminal.Fazer("tap GPS", "tap Informação"));
            Assert.Contains("== PopUp SensorMudaPopUp ==", terminal.Fazer("back", "tap Sensor", "tap Configurar Sensor"));

            var sensor = Modulo<SeletorSensorDeMudasSimuladoApresentacao>();
            // The simulated modules are opened through Modulo<T> and reach their advanced pop-ups
            // by tapping btnSensorMudas or Pistão.
            Assert.Contains("== PopUp SensorMudaAvancadoPopUp ==", sensor.Fazer("tap btnSensorMudas", "tap Configurações Avançadas"));
            var marcador = Modulo<SeletorPlantioDeMudasMarcadorDeCovasSimuladoApresentacao>();
            Assert.Contains("== PopUp MarcadorDeCovasAvancadoPopUp ==", marcador.Fazer("tap Pistão", "tap Configurações Avançadas"));
        }

        [Fact]
        public void TelaDeLogApareceSomeELimpa()
        {
            var terminal = Aplicativos();
            terminal.Fazer("tap Pistão");
            // TopPage is the module page just opened, so it is cast to call the log methods
            // directly.
            var pagina = (SeletorPlantioDeMudasMarcadorDeCovasApresentacao)TextRenderer.TopPage;

            pagina.AdicionarItemTelaLog(new Mensagem("Falha no GPS"));
            // Added items stay off screen until ExibirTelaLog. LimparTelaLog removes them, and an
            // item added before EsconderTelaLog does not show.
            Assert.DoesNotContain("Falha no GPS", terminal.Tela);
            pagina.ExibirTelaLog();
            Assert.Contains("Falha no GPS", terminal.Tela);
            pagina.LimparTelaLog();
            Assert.DoesNotContain("Falha no GPS", terminal.Tela);
            pagina.AdicionarItemTelaLog(new Mensagem("Sem sinal"));
            pagina.EsconderTelaLog();
            Assert.DoesNotContain("Sem sinal", terminal.Tela);
        }

        /// <summary>
        /// A minimal log item whose ToString text is what the log shows on screen.
        /// </summary>
        private sealed class Mensagem : Solribex.Presentation.View.Components.Seletor.IItemLog
        {
            private readonly string texto;

            public Mensagem(string texto) => this.texto = texto;

            public override string ToString() => texto;
        }

        [Fact]
        public void InformacoesGpsAntigaFuncionaQuandoExecutada()
        {
            // The default Terminal opens the root page first, which is why back from this screen
            // lands on Root.
            var terminal = new Terminal();
            // ActivatorUtilities fills the constructor from the host's service provider.
            var tela = Microsoft.Extensions.DependencyInjection.ActivatorUtilities.CreateInstance<InformacoesGPS>(terminal.Host.Servicos);
            terminal.Host.Executar(tela, global::Void.Value);
            Assert.Contains("== Page InformacoesGPS ==", terminal.Tela);
            Assert.Contains("== Page Root", terminal.Fazer("back"));
        }
    }
}
