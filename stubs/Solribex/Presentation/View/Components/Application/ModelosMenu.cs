// Stand-in for the maker's presentation library (Solribex.Presentation.View.Components.Application): models of the module buttons and of their context menus.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Solribex.Presentation.View.Components.Application
{
    public interface IModeloApresentacaoItemMenu
    {
        ICommand ComandoClick { get; }

        string Titulo { get; }
    }

    /// <summary> Item de um menu de contexto: tocar nele executa o comando. </summary>
    public class ModeloApresentacaoItemMenu : IModeloApresentacaoItemMenu
    {
        public ModeloApresentacaoItemMenu(ICommand comandoClick, string titulo, string imagem = null)
        {
            ComandoClick = comandoClick;
            Titulo = titulo;
        }

        public ICommand ComandoClick { get; }

        public string Titulo { get; }
    }

    public interface IModeloApresentacaoMenuContexto
    {
        ObservableCollection<IModeloApresentacaoItemMenu> ListaItens { get; }

        string Titulo { get; }
    }

    /// <summary> Menu de contexto: título e itens. </summary>
    public class ModeloApresentacaoMenuContexto : IModeloApresentacaoMenuContexto
    {
        public ModeloApresentacaoMenuContexto(ObservableCollection<IModeloApresentacaoItemMenu> listaItens, string titulo, string imagem = null)
        {
            ListaItens = listaItens ?? new ObservableCollection<IModeloApresentacaoItemMenu>();
            Titulo = titulo;
        }

        public ObservableCollection<IModeloApresentacaoItemMenu> ListaItens { get; }

        public string Titulo { get; }
    }

    public interface IModeloApresentacaoDadoBotaoInterativoMenu
    {
        string Valor { get; }

        string Imagem { get; }

        string Legenda { get; }
    }

    /// <summary> Um dado mostrado no botão de módulo: imagem, legenda e valor (ex.: "3,54" "cm"). </summary>
    public class ModeloApresentacaoDadoBotaoInterativoMenu : IModeloApresentacaoDadoBotaoInterativoMenu
    {
        public ModeloApresentacaoDadoBotaoInterativoMenu(string valor, string imagem, string legenda)
        {
            Valor = valor;
            Imagem = imagem;
            Legenda = legenda;
        }

        public string Valor { get; }

        public string Imagem { get; }

        public string Legenda { get; }
    }

    /// <summary> Botão de módulo: título, imagem, dados e o menu de contexto que ele abre. </summary>
    public class ModeloApresentacaoBotaoInterativoMenu : INotifyPropertyChanged
    {
        private string titulo;
        private string imagem;
        private IModeloApresentacaoMenuContexto menuContexto;

        public ModeloApresentacaoBotaoInterativoMenu(ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu> listaDadosDoBotaoInterativoMenu)
        {
            ListaDadosDoBotaoInterativoMenu = listaDadosDoBotaoInterativoMenu ?? new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu> ListaDadosDoBotaoInterativoMenu { get; }

        public string Titulo
        {
            get => titulo;
            set { titulo = value; Notificar(); }
        }

        public string Imagem
        {
            get => imagem;
            set { imagem = value; Notificar(); }
        }

        public IModeloApresentacaoMenuContexto MenuContexto
        {
            get => menuContexto;
            set { menuContexto = value; Notificar(); }
        }

        private void Notificar([CallerMemberName] string propriedade = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propriedade));
        }
    }
}
