using System.Windows.Input;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.PopUp;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudas;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovas;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal
{
    // The generic georeferencing contents. No module shows them in this version; they read the hole-marker module
    // (its controller, device monitor and the context it runs in).

    /// <summary>Configuração content of the generic module: device information, GPS and "Configurar Pistão".</summary>
    public class ConteudoCentralConfiguracaoGeoViewModel : ConteudoConfiguracaoPlantioDeMudasViewModel
    {
        public ConteudoCentralConfiguracaoGeoViewModel(
            SeletorPlantioDeMudasMarcadorDeCovas seletor,
            PresenterBase<InformacaoSistemaViewModel, Void, Void> informacaoSistema,
            PresenterBase<ConfiguracaoGeoGpsViewModel, Void, Void> configuracaoGeoGps,
            PresenterBase<InformacaoDoGpsViewModel, Void, Void> informacaoGps,
            PresenterBase<MarcadorDeCovasPopUpViewModel, Void, Void> marcadorDeCovasPopUp)
            : base(informacaoSistema, configuracaoGeoGps, informacaoGps, marcadorDeCovasPopUp)
        {
            ConfiguracaoPlantioDeMudas = seletor;
        }

        /// <summary>"Configurar Pistão": opens the hole marker's pop-up.</summary>
        public ICommand ComandoConfiguracaoDoPlantioDeMudas => ComandoConfiguracaoControlador;
    }

    /// <summary>Operação content of the generic module.</summary>
    public class ConteudoCentralOperacaoGeoViewModel : ConteudoOperacaoPlantioDeMudasViewModel
    {
        public ConteudoCentralOperacaoGeoViewModel(SeletorPlantioDeMudasMarcadorDeCovas seletor)
        {
            ConfiguracaoPlantioDeMudas = seletor;
        }
    }

    /// <summary>Navegação content of the generic module.</summary>
    public class ConteudoCentralNavegacaoGeoViewModel : ConteudoNavegacaoPlantioDeMudasViewModel
    {
        public ConteudoCentralNavegacaoGeoViewModel(SeletorPlantioDeMudasMarcadorDeCovas seletor)
        {
            ConfiguracaoPlantioDeMudas = seletor;
        }

        /// <summary>Shapes of the job for the map; the job carries none in this version.</summary>
        public object ShapeMapKdTree => null;
    }

    /// <summary>Relatório content of the generic module.</summary>
    public class ConteudoCentralRelatorioGeoViewModel : ConteudoRelatorioPlantioDeMudasViewModel
    {
        public ConteudoCentralRelatorioGeoViewModel(SeletorPlantioDeMudasMarcadorDeCovas seletor)
        {
            ConfiguracaoPlantioDeMudas = seletor;
        }

        /// <summary>Shapes of the job for the map; the job carries none in this version.</summary>
        public object ShapeMapKdTree => null;
    }
}
