// Stand-in for the maker's presentation library (Solribex.Presentation.View.Components.Seletor): contract of a module page shown by the Seletor control.
using System.Collections.ObjectModel;

namespace Solribex.Presentation.View.Components.Seletor
{
    /// <summary> Um conteúdo central que o seletor pode exibir. </summary>
    public interface IModeloApresentacaoConteudoPrincipal
    {
    }

    /// <summary> Uma linha da tela de log do seletor (exibida pelo seu ToString()). </summary>
    public interface IItemLog
    {
    }

    /// <summary> O que o controle Seletor exibe: barras laterais, barra de status, conteúdo atual e log. </summary>
    public interface IModeloApresentacaoSeletor
    {
        ModeloApresentacaoBarraStatus BarraStatus { get; set; }

        ModeloApresentacaoBarraBotoesInterativos BarraGrupoTelas { get; set; }

        ModeloApresentacaoBarraBotoesInterativos BarraTelas { get; set; }

        IModeloApresentacaoConteudoPrincipal ConteudoAtual { get; }

        bool BarrasLateraisVisiveis { get; set; }

        ObservableCollection<IItemLog> ItemsTelaLog { get; }

        bool TelaLogVisivel { get; set; }
    }
}
