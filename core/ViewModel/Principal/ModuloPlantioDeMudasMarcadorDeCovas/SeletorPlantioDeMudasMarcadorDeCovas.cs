/*
 * Wires the hole-marker module. The seletor takes the controller model, the device monitor and its
 * four contents and hands them all to ConfiguracaoPlantioDeMudas; only the Configuração content
 * adds anything of its own. That content places the hole-marker pop-up presenter in the base's
 * controller slot. It then republishes ComandoConfiguracaoControlador under the name its view
 * binds. The generic Geo contents take this same seletor as their ConfiguracaoPlantioDeMudas.
 */
using System.Windows.Input;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.PopUp;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudas;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloPlantioDeMudas;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovas
{
    /// <summary>Hole-marker (piston) module.</summary>
    public class SeletorPlantioDeMudasMarcadorDeCovas : ConfiguracaoPlantioDeMudas
    {
        /// <summary>
        /// The contents are typed as this module's own classes, so another module's contents cannot
        /// be passed here. They reach the base in the order Configuração, Operação, Navegação,
        /// Relatório.
        /// </summary>
        public SeletorPlantioDeMudasMarcadorDeCovas(
            ModeloAplicacaoControladorPlantioDeMudas modeloAplicacaoControladorPlantioDeMudas,
            MonitorDispositivos monitorDispositivos,
            ConteudoCentralConfiguracaoMarcadorDeCovasViewModel configuracao,
            ConteudoCentralOperacaoMarcadorDeCovasViewModel operacao,
            ConteudoCentralNavegacaoMarcadorDeCovasViewModel navegacao,
            ConteudoCentralRelatorioMarcadorDeCovasViewModel relatorio)
            : base(modeloAplicacaoControladorPlantioDeMudas, monitorDispositivos, configuracao, operacao, navegacao, relatorio)
        {
        }
    }

    /// <summary>Configuração content: device information, GPS configuration and information, the controller.</summary>
    public class ConteudoCentralConfiguracaoMarcadorDeCovasViewModel : ConteudoConfiguracaoPlantioDeMudasViewModel
    {
        /// <summary>
        /// The fourth argument fills the base's controller slot. The module without a controller
        /// passes null there; this one passes the hole-marker pop-up, which
        /// ComandoConfiguracaoControlador then opens.
        /// </summary>
        public ConteudoCentralConfiguracaoMarcadorDeCovasViewModel(
            PresenterBase<InformacaoSistemaViewModel, Void, Void> informacaoSistema,
            PresenterBase<ConfiguracaoGeoGpsViewModel, Void, Void> configuracaoGeoGps,
            PresenterBase<InformacaoDoGpsViewModel, Void, Void> informacaoGps,
            PresenterBase<MarcadorDeCovasPopUpViewModel, Void, Void> marcadorDeCovasPopUp)
            : base(informacaoSistema, configuracaoGeoGps, informacaoGps, marcadorDeCovasPopUp)
        {
        }

        /// <summary>"Configurar Pistão": opens the hole marker's pop-up.</summary>
        public ICommand ComandoConfiguracaoPlantioDeMudasMarcadorDeCovas => ComandoConfiguracaoControlador;
    }

    /// <summary>Operação content (the view binds the controller's readings through ConfiguracaoPlantioDeMudas).</summary>
    public class ConteudoCentralOperacaoMarcadorDeCovasViewModel : ConteudoOperacaoPlantioDeMudasViewModel
    {
    }

    /// <summary>Navegação content: map, guidance, view and realignment menus.</summary>
    public class ConteudoCentralNavegacaoMarcadorDeCovasViewModel : ConteudoNavegacaoPlantioDeMudasViewModel
    {
    }

    /// <summary>Relatório content: report figures, telemetry layers and the view menu.</summary>
    public class ConteudoCentralRelatorioMarcadorDeCovasViewModel : ConteudoRelatorioPlantioDeMudasViewModel
    {
    }
}
