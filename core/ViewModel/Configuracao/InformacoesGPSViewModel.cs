using System.Windows.Input;
using PropertyChanged;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao
{
    /// <summary>Older GPS information screen (its data is in the screen itself).</summary>
    [AddINotifyPropertyChangedInterface]
    public class InformacoesGPSViewModel : PresentationModelBase<Void, Void>
    {
        public InformacoesGPSViewModel()
        {
            BtnVoltar = new SynchronizedCommand(async () => await Finish(Void.Value));
        }

        public ICommand BtnVoltar { get; }
    }
}
