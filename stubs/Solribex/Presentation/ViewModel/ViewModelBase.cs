// Stand-in for the maker's view-model library (Solribex.Presentation.ViewModel): base view model (only its ConteudoAtual name is used).
namespace Solribex.Presentation.ViewModel
{
    public abstract class ViewModelBase
    {
        public object ConteudoAtual { get; protected set; }
    }
}
