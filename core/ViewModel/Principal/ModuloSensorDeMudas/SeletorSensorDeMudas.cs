/*
 * Wires the seedling-sensor module the same way as the hole-marker module. The seletor passes the
 * controller model, the device monitor and four contents straight to ConfiguracaoPlantioDeMudas,
 * and only the Configuração content differs. That content shows GPS information through
 * InformacaoGpsSensorViewModel and puts the seedling-sensor pop-up in the controller slot. It
 * exposes ComandoConfiguracaoControlador under its own name. TelaAplicativosViewModel's fourth
 * tile runs this seletor with the controller's device session.
 */
using System.Windows.Input;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.PopUp;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudas;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloPlantioDeMudas;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudas
{
    /// <summary>Seedling-sensor module.</summary>
    public class SeletorSensorDeMudas : ConfiguracaoPlantioDeMudas
    {
        /// <summary>
        /// The typed contents keep another module's contents from being passed here. Their order
        /// matches the base's Configuração, Operação, Navegação, Relatório.
        /// </summary>
        public SeletorSensorDeMudas(
            ModeloAplicacaoControladorPlantioDeMudas modeloAplicacaoControladorPlantioDeMudas,
            MonitorDispositivos monitorDispositivos,
            ConteudoCentralConfiguracaoSensorDeMudasViewModel configuracao,
            ConteudoCentralOperacaoSensorDeMudasViewModel operacao,
            ConteudoCentralNavegacaoSensorDeMudasViewModel navegacao,
            ConteudoCentralRelatorioSensorDeMudasViewModel relatorio)
            : base(modeloAplicacaoControladorPlantioDeMudas, monitorDispositivos, configuracao, operacao, navegacao, relatorio)
        {
        }
    }

    /// <summary>Configuração content: device information, GPS configuration and information, the controller.</summary>
    public class ConteudoCentralConfiguracaoSensorDeMudasViewModel : ConteudoConfiguracaoPlantioDeMudasViewModel
    {
        /// <summary>
        /// Unlike the hole-marker module, this one uses the sensor variant of the GPS-information
        /// presenter. The controller slot holds the sensor pop-up, whose advanced menu in turn
        /// opens the address page.
        /// </summary>
        public ConteudoCentralConfiguracaoSensorDeMudasViewModel(
            PresenterBase<InformacaoSistemaViewModel, Void, Void> informacaoSistema,
            PresenterBase<ConfiguracaoGeoGpsViewModel, Void, Void> configuracaoGeoGps,
            PresenterBase<InformacaoGpsSensorViewModel, Void, Void> informacaoGps,
            PresenterBase<SensorMudaPopUpViewModel, Void, Void> sensorMudaPopUp)
            : base(informacaoSistema, configuracaoGeoGps, informacaoGps, sensorMudaPopUp)
        {
        }

        /// <summary>"Configurar Sensor de Posição": opens the seedling sensor's pop-up.</summary>
        public ICommand ComandoConfiguracaoPlantioDeMudasSensorDeMudas => ComandoConfiguracaoControlador;
    }

    /// <summary>Operação content (the view binds the controller's readings through ConfiguracaoPlantioDeMudas).</summary>
    public class ConteudoCentralOperacaoSensorDeMudasViewModel : ConteudoOperacaoPlantioDeMudasViewModel
    {
    }

    /// <summary>Navegação content: map, guidance, view and realignment menus.</summary>
    public class ConteudoCentralNavegacaoSensorDeMudasViewModel : ConteudoNavegacaoPlantioDeMudasViewModel
    {
    }

    /// <summary>Relatório content: report figures, telemetry layers and the view menu.</summary>
    public class ConteudoCentralRelatorioSensorDeMudasViewModel : ConteudoRelatorioPlantioDeMudasViewModel
    {
    }
}
