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

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudasSimulado
{
    /// <summary>Simulated seedling-sensor module (its page's power button runs BotaoPower).</summary>
    public class SeletorSensorDeMudasSimulado : ConfiguracaoPlantioDeMudas
    {
        /// <summary>
        /// This keeps the base BotaoPower toggle. The contents passed here are bound to this module
        /// by the base, so each must belong to this module alone.
        /// </summary>
        public SeletorSensorDeMudasSimulado(
            ModeloAplicacaoControladorPlantioDeMudas modeloAplicacaoControladorPlantioDeMudas,
            MonitorDispositivos monitorDispositivos,
            ConteudoCentralConfiguracaoSensorDeMudasSimuladoViewModel configuracao,
            ConteudoCentralOperacaoSensorDeMudasSimuladoViewModel operacao,
            ConteudoCentralNavegacaoSensorDeMudasSimuladoViewModel navegacao,
            ConteudoCentralRelatorioSensorDeMudasSimuladoViewModel relatorio)
            : base(modeloAplicacaoControladorPlantioDeMudas, monitorDispositivos, configuracao, operacao, navegacao, relatorio)
        {
        }
    }

    /// <summary>Configuração content: device information, GPS configuration and information, the controller.</summary>
    public class ConteudoCentralConfiguracaoSensorDeMudasSimuladoViewModel : ConteudoConfiguracaoPlantioDeMudasViewModel
    {
        /// <summary>
        /// The basic sensor pop-up becomes the base's controller step. The advanced one gets its
        /// own command.
        /// </summary>
        public ConteudoCentralConfiguracaoSensorDeMudasSimuladoViewModel(
            PresenterBase<InformacaoSistemaViewModel, Void, Void> informacaoSistema,
            PresenterBase<ConfiguracaoGeoGpsViewModel, Void, Void> configuracaoGeoGps,
            PresenterBase<InformacaoGpsSensorViewModel, Void, Void> informacaoGps,
            PresenterBase<SensorMudaPopUpViewModel, Void, Void> sensorMudaPopUp,
            PresenterBase<SensorMudaAvancadoPopUpViewModel, Void, Void> sensorMudaAvancadoPopUp)
            : base(informacaoSistema, configuracaoGeoGps, informacaoGps, sensorMudaPopUp)
        {
            // It opens through the module's execution context, which is read when the command
            // runs.
            ComandoConfiguracaoAvancadaPlantioDeMudasSensorDeMudas = Abrir(sensorMudaAvancadoPopUp);
        }

        /// <summary>"Configurar Sensor de Covas": opens the seedling sensor's pop-up.</summary>
        public ICommand ComandoConfiguracaoPlantioDeMudasSensorDeMudas => ComandoConfiguracaoControlador;

        /// <summary>"Configurações Avançadas": opens the seedling sensor's advanced pop-up.</summary>
        public ICommand ComandoConfiguracaoAvancadaPlantioDeMudasSensorDeMudas { get; }
    }

    /// <summary>Operação content (the view binds the controller's readings through ConfiguracaoPlantioDeMudas).</summary>
    public class ConteudoCentralOperacaoSensorDeMudasSimuladoViewModel : ConteudoOperacaoPlantioDeMudasViewModel
    {
    }

    /// <summary>Navegação content: map, guidance, view and realignment menus.</summary>
    public class ConteudoCentralNavegacaoSensorDeMudasSimuladoViewModel : ConteudoNavegacaoPlantioDeMudasViewModel
    {
        /// <summary>Point telemetry layer of the machine (holes marked).</summary>
        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaPontual
            => ConfiguracaoPlantioDeMudas?.MonitorDispositivos.ColecaoDeColecaoTelemetriaPontual;

        /// <summary>Continuous telemetry layer of the machine (trails while working).</summary>
        public ObservableCollection<ObservableCollection<GeographicPosition>> ColecaoDeColecaoTelemetriaContinua
            => ConfiguracaoPlantioDeMudas?.MonitorDispositivos.ColecaoDeColecaoTelemetriaContinua;

        /// <summary>The module's controller model (guidance: distance to line, line number, lit arrow).</summary>
        public ModeloAplicacaoControladorPlantioDeMudas ModeloAplicacaoControladorPlantioDeMudasSensorDeMudasSimulado => ConfiguracaoPlantioDeMudas?.ModeloAplicacaoControladorPlantioDeMudas;
    }

    /// <summary>Relatório content: report figures, telemetry layers and the view menu.</summary>
    public class ConteudoCentralRelatorioSensorDeMudasSimuladoViewModel : ConteudoRelatorioPlantioDeMudasViewModel
    {
    }
}
