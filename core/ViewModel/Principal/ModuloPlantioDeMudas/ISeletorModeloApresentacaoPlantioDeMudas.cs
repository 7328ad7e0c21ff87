using System.Collections.ObjectModel;
using System.Windows.Input;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.EnumTelas;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudas
{
    /// <summary>What a module page (Seletor) shows and the commands of its side bars.</summary>
    public interface ISeletorModeloApresentacaoPlantioDeMudas
    {
        /// <summary>Configuração, Operação, Navegação and Relatório contents, in that order.</summary>
        ObservableCollection<IModeloApresentacaoConteudoPrincipal> ConteudosPrincipais { get; }

        IModeloApresentacaoConteudoPrincipal ConteudoAtual { get; }

        /// <summary>Which of the four contents is shown.</summary>
        EnumTiposDeTelas EnumTiposDeTelas { get; }

        ICommand ExibirConfiguracao { get; }

        ICommand ExibirOperacao { get; }

        ICommand ExibirNavegacao { get; }

        ICommand ExibirRelatorio { get; }

        /// <summary>Leaves the module.</summary>
        ICommand Sair { get; }

        /// <summary>Marks one hole (or seedling) by hand.</summary>
        ICommand BotaoMarcar { get; }

        /// <summary>Loads the job the device session names.</summary>
        ICommand ExibirTrabalho { get; }

        /// <summary>Power button of the modules whose page runs it.</summary>
        ICommand BotaoPower { get; }
    }
}
