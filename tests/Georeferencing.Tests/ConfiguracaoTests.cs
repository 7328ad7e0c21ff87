/*
 * Drives the configuration screens of the app with text commands through a Terminal and checks the
 * returned screen text. That text follows TextRenderer: a "== PopUp Type ==" or "== Page Type =="
 * header, then one "Kind [StyleId] \"text\"" line per element. Each test builds its own Terminal
 * and reads what reached the machine side back from Host.Maquina.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.PopUp;
using Xunit;

namespace Georeferencing.Tests
{
    public class ConfiguracaoTests
    {
        [Fact]
        public void PopUpDoSistemaAbreSuasTelasEFechaComVoltarOuToqueFora()
        {
            var terminal = new Terminal();
            // The expected header ends right after the type name, so it only matches while the
            // pop-up has no Title, because Render puts a quoted title before the closing "==".
            Assert.Contains("== PopUp SistemaPopUp ==", terminal.Executar<SistemaPopUp>());
            Assert.Contains("== Page ConfiguracaoDoAplicativo ==", terminal.Fazer("tap Configuração"));
            // Only the start of the header is matched, so any page type whose name begins with
            // Root passes, with or without a title.
            Assert.Contains("== Page Root", terminal.Fazer("back"));

            terminal.Executar<SistemaPopUp>();
            Assert.Contains("== Page InformacaoSistema ==", terminal.Fazer("tap Informação"));
            // No StyleId sits between "Label" and the quoted text, so this matches only a label
            // that has no StyleId.
            Assert.Contains("Label \"Numero de Serie\"", terminal.Tela);
            Assert.Contains("== Page Root", terminal.Fazer("tap Voltar"));

            terminal.Executar<SistemaPopUp>();
            Assert.Contains("== Page ConfiguracaoDeMetas ==", terminal.Fazer("tap Configuração de Metas"));
            Assert.Contains("== Page Root", terminal.Fazer("back"));

            terminal.Executar<SistemaPopUp>();
            terminal.Fazer("tap Configuração dispositivo");
            // This tap leaves the pop-up on top, since the screen still shows its header, and back
            // then closes it.
            Assert.Contains("== PopUp SistemaPopUp ==", terminal.Tela);
            Assert.Contains("== Page Root", terminal.Fazer("back"));
            terminal.Executar<SistemaPopUp>();
            Assert.Contains("== Page Root", terminal.Fazer("fora"));
        }

        [Fact]
        public void ConfiguracaoDoAplicativoEditaUmaCopiaQueConfirmarAplica()
        {
            var terminal = new Terminal();
            terminal.Executar<ConfiguracaoDoAplicativo>();
            // Describe writes a Picker as "Picker = \"selected item\"" followed by its item list,
            // with no StyleId here.
            Assert.Contains("Picker = \"Nenhum\"", terminal.Fazer("type Tipo de Contole Nenhum"));
            string tela = terminal.Fazer("type Tipo de Contole Sensor de Mudas", "type Distancia entre linhas 2,8", "back");
            Assert.Contains("Label \"Marcador\"", tela);
            // Leaving with back after editing must send nothing to the machine.
            Assert.Empty(terminal.Host.Maquina.ComandosRecebidos);

            terminal.Executar<ConfiguracaoDoAplicativo>();
            tela = terminal.Fazer("type Tipo de Contole Marcador de Covas Avançado", "type Distancia entre linhas 2,8", "type Distancia entre o GPS 0,9", "type Tempo de acionamento 250000");
            Assert.Contains("Entry = \"2,8\"", tela);
            Assert.Contains("== Page ConfiguracaoDeEnderecoDoMarcador ==", terminal.Fazer("tap Configurar"));
            // After coming back from the address page, the entry still shows 2,8, so the
            // unconfirmed edit survives the subpage.
            Assert.Contains("Entry = \"2,8\"", terminal.Fazer("back"));
            tela = terminal.Fazer("tap Confirmar", "maquina DistanciaPercorrida 1000");

            // 0,28 follows from 1000 m travelled × 2,8 m between rows = 2800 m², which is 0,28 ha,
            // the same rule as the area check in ConteudosTests. The screen is passed as the
            // failure message.
            Assert.True(tela.Contains("Label \"0,28\""), tela);
            var recebidos = terminal.Host.Maquina.ParametrosRecebidos;
            Assert.Equal(2.8, recebidos.DistanciaEntreLinhas);
            Assert.Equal(0.9, recebidos.DistanciaEntreGpsEMarcador);
            // The typed text 250000 must arrive as exactly this float, and the comma-decimal
            // inputs must arrive as 2.8 and 0.9.
            Assert.Equal(250000f, recebidos.TempoDeAcionamentoMicrossegundo);
            Assert.Equal(Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloPlantioDeMudas.TiposControlador.IdentidadeTipoControladorPlantioDeMudas.MarcadordeCovasAvancado, recebidos.TipoControlador);
        }

        [Fact]
        public void MetasDeVelocidadeFicamPressionadasEnquantoAbertasEConfirmarEnvia()
        {
            var terminal = new Terminal();
            // The asserts on EstadoConfigurarMetasDeVelocidade read this object, so they hold only
            // while the pages use the same instance.
            var metas = terminal.Host.Obter<ConfiguracaoDeMetasViewModel>();
            terminal.Executar<ConfiguracaoDeMetas>();

            string tela = terminal.Fazer("tap Velocidade");
            Assert.Contains("== Page ConfigurarMetasDeVelocidade ==", tela);
            Assert.Equal(EstadosDoBotao.Pressionado, metas.EstadoConfigurarMetasDeVelocidade);
            tela = terminal.Fazer("type Velocidade máxima 12,5", "type Velocidade Mínima 3", "type Desvio Padrão 0,5", "tap Confirmar");

            Assert.Contains("== Page ConfiguracaoDeMetas ==", tela);
            Assert.NotEqual(EstadosDoBotao.Pressionado, metas.EstadoConfigurarMetasDeVelocidade);
            var velocidade = terminal.Host.Maquina.MetasRecebidas.Velocidade;
            // 12,5 typed with a comma must reach the machine as 12.5f. The tuple compares maximum,
            // minimum and deviation together.
            Assert.Equal((12.5f, 3f, 0.5f), (velocidade.Maximo, velocidade.Minimo, velocidade.Desvio));

            // 8 is typed and then dropped with back, so on reopening the entry still shows the
            // confirmed 12,5. The entry's StyleId is "Velocidade máxima:", with the colon.
            Assert.Contains("Entry Velocidade máxima: = \"12,5\"", terminal.Fazer("tap Velocidade", "type Velocidade máxima 8", "back", "tap Velocidade"));
            Assert.Contains("== Page ConfigurarMetasDeRendimento ==", terminal.Fazer("back", "tap Rendimento"));
            Assert.Contains("== Page ConfigurarMetasDeAreaTrabalhada ==", terminal.Fazer("back", "tap Área Trabalhada"));
            Assert.Contains("== Page ConfiguracaoDeMetas ==", terminal.Fazer("back"));
        }
    }
}
