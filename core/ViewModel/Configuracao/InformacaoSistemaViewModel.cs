/*
 * Holds no state. Its only action, BtnVoltar, finishes the screen.
 */
using System.Windows.Input;
using PropertyChanged;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao
{
    /// <summary>System information (its data is in the screen itself).</summary>
    [AddINotifyPropertyChangedInterface]
    public class InformacaoSistemaViewModel : PresentationModelBase<Void, Void>
    {
        public InformacaoSistemaViewModel()
        {
            // The command is created once, in the constructor, so the same instance is bound on
            // every run.
            BtnVoltar = new SynchronizedCommand(async () => await Finish(Void.Value));
        }

        public ICommand BtnVoltar { get; }
    }
}
