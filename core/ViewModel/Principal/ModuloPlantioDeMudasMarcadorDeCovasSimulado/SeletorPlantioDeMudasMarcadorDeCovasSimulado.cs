using System.Collections.ObjectModel;
using System.Windows.Input;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.PopUp;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudas;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloPlantioDeMudas;
using Solribex.Mathematics.Model.Geographic;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovasSimulado
{
    /// <summary>Simulated hole-marker module. Its page runs ComandoAlteraStatus and then BotaoPower on the power button: the first switches the controller, so BotaoPower leaves it as it is.</summary>
    public class SeletorPlantioDeMudasMarcadorDeCovasSimulado : ConfiguracaoPlantioDeMudas
    {
        /// <summary>
        /// The base constructor binds these contents to this module and starts on the configuration
        /// content.
        /// </summary>
        public SeletorPlantioDeMudasMarcadorDeCovasSimulado(
            ModeloAplicacaoControladorPlantioDeMudas modeloAplicacaoControladorPlantioDeMudas,
            MonitorDispositivos monitorDispositivos,
            ConteudoCentralConfiguracaoMarcadorDeCovasSimuladoViewModel configuracao,
            ConteudoCentralOperacaoMarcadorDeCovasSimuladoViewModel operacao,
            ConteudoCentralNavegacaoMarcadorDeCovasSimuladoViewModel navegacao,
            ConteudoCentralRelatorioMarcadorDeCovasSimuladoViewModel relatorio)
            : base(modeloAplicacaoControladorPlantioDeMudas, monitorDispositivos, configuracao, operacao, navegacao, relatorio)
        {
            // This replaces the base toggle. Keeping it would switch the controller back on the
            // same press, right after ComandoAlteraStatus.
            BotaoPower = new SynchronizedCommand(() => { });
        }
    }

    /// <summary>Configuração content: device information, GPS configuration and information, the controller.</summary>
    public class ConteudoCentralConfiguracaoMarcadorDeCovasSimuladoViewModel : ConteudoConfiguracaoPlantioDeMudasViewModel
    {
        /// <summary>
        /// The basic pop-up goes to the base as the controller step, which gives
        /// ComandoConfiguracaoControlador. The advanced pop-up gets its own command here.
        /// </summary>
        public ConteudoCentralConfiguracaoMarcadorDeCovasSimuladoViewModel(
            PresenterBase<InformacaoSistemaViewModel, Void, Void> informacaoSistema,
            PresenterBase<ConfiguracaoGeoGpsViewModel, Void, Void> configuracaoGeoGps,
            PresenterBase<InformacaoDoGpsViewModel, Void, Void> informacaoGps,
            PresenterBase<MarcadorDeCovasPopUpViewModel, Void, Void> marcadorDeCovasPopUp,
            PresenterBase<MarcadorDeCovasAvancadoPopUpViewModel, Void, Void> marcadorDeCovasAvancadoPopUp)
            : base(informacaoSistema, configuracaoGeoGps, informacaoGps, marcadorDeCovasPopUp)
        {
            // It opens through the same module context as the other menus, so it is read at run
            // time.
            ComandoConfiguracaoAvancadaPlantioDeMudasMarcadorDeCovas = Abrir(marcadorDeCovasAvancadoPopUp);
        }

        /// <summary>"Configurar Pistão": opens the hole marker's pop-up.</summary>
        public ICommand ComandoConfiguracaoPlantioDeMudasMarcadorDeCovas => ComandoConfiguracaoControlador;

        /// <summary>"Configurações Avançadas": opens the hole marker's advanced pop-up.</summary>
        public ICommand ComandoConfiguracaoAvancadaPlantioDeMudasMarcadorDeCovas { get; }
    }

    /// <summary>Operação content (the view binds the controller's readings through ConfiguracaoPlantioDeMudas).</summary>
    public class ConteudoCentralOperacaoMarcadorDeCovasSimuladoViewModel : ConteudoOperacaoPlantioDeMudasViewModel
    {
    }

    /// <summary>Navegação content: map, guidance, view and realignment menus.</summary>
    public class ConteudoCentralNavegacaoMarcadorDeCovasSimuladoViewModel : ConteudoNavegacaoPlantioDeMudasViewModel
    {
        /// <summary>Point telemetry layer of the machine (holes marked).</summary>
        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaPontual
            => ConfiguracaoPlantioDeMudas?.MonitorDispositivos.ColecaoDeColecaoTelemetriaPontual;

        /// <summary>Continuous telemetry layer of the machine (trails while working).</summary>
        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaContinua
            => ConfiguracaoPlantioDeMudas?.MonitorDispositivos.ColecaoDeColecaoTelemetriaContinua;

        /// <summary>The module's controller model (guidance: distance to line, line number, lit arrow).</summary>
        public ModeloAplicacaoControladorPlantioDeMudas ModeloAplicacaoControladorPlantioDeMudasMarcadorDeCovasSimulado => ConfiguracaoPlantioDeMudas?.ModeloAplicacaoControladorPlantioDeMudas;
    }

    /// <summary>Relatório content: report figures, telemetry layers and the view menu.</summary>
    public class ConteudoCentralRelatorioMarcadorDeCovasSimuladoViewModel : ConteudoRelatorioPlantioDeMudasViewModel
    {
    }
}
