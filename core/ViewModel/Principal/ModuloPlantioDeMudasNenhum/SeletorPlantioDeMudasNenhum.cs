using System.Windows.Input;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudas;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloPlantioDeMudas;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasNenhum
{
    /// <summary>Planting without a controller: power, Inicializar and Finalizar act on the controller.</summary>
    public class SeletorPlantioDeMudasNenhum : ConfiguracaoPlantioDeMudas
    {
        public SeletorPlantioDeMudasNenhum(
            ModeloAplicacaoControladorPlantioDeMudas modeloAplicacaoControladorPlantioDeMudas,
            MonitorDispositivos monitorDispositivos,
            ConteudoCentralConfiguracaoPlantioDeMudasNenhumViewModel configuracao,
            ConteudoCentralOperacaoPlantioDeMudasNenhumViewModel operacao,
            ConteudoCentralNavegacaoPlantioDeMudasNenhumViewModel navegacao,
            ConteudoCentralRelatorioPlantioDeMudasNenhumViewModel relatorio)
            : base(modeloAplicacaoControladorPlantioDeMudas, monitorDispositivos, configuracao, operacao, navegacao, relatorio)
        {
        }
    }

    /// <summary>Configuração content: device information, GPS configuration and information.</summary>
    public class ConteudoCentralConfiguracaoPlantioDeMudasNenhumViewModel : ConteudoConfiguracaoPlantioDeMudasViewModel
    {
        public ConteudoCentralConfiguracaoPlantioDeMudasNenhumViewModel(
            PresenterBase<InformacaoSistemaViewModel, Void, Void> informacaoSistema,
            PresenterBase<ConfiguracaoGeoGpsViewModel, Void, Void> configuracaoGeoGps,
            PresenterBase<InformacaoDoGpsViewModel, Void, Void> informacaoGps)
            : base(informacaoSistema, configuracaoGeoGps, informacaoGps, null)
        {
        }

        /// <summary>Same as ComandoConfiguracaoGps (name this module's view reads).</summary>
        public ICommand ComandoConfiguracaoDoGps => ComandoConfiguracaoGps;
    }

    /// <summary>Operação content (the view binds the controller's readings through ConfiguracaoPlantioDeMudas).</summary>
    public class ConteudoCentralOperacaoPlantioDeMudasNenhumViewModel : ConteudoOperacaoPlantioDeMudasViewModel
    {
    }

    /// <summary>Navegação content: map, guidance, view and realignment menus.</summary>
    public class ConteudoCentralNavegacaoPlantioDeMudasNenhumViewModel : ConteudoNavegacaoPlantioDeMudasViewModel
    {
    }

    /// <summary>Relatório content: report figures, telemetry layers and the view menu.</summary>
    public class ConteudoCentralRelatorioPlantioDeMudasNenhumViewModel : ConteudoRelatorioPlantioDeMudasViewModel
    {
    }
}
