using System.Threading.Tasks;
using System.Windows.Input;
using PropertyChanged;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.PopUp
{
    /// <summary>
    /// A menu pop-up. BtnVoltar closes it. A button that opens another pop-up keeps this one open beneath it; a button
    /// that opens a page closes this pop-up (and the pop-ups that opened it) first, since a pop-up stays above every page.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public abstract class PopUpViewModel : PresentationModelBase<Void, Void>
    {
        protected PopUpViewModel()
        {
            BtnVoltar = new SynchronizedCommand(async () => await Finish(Void.Value));
        }

        public ICommand BtnVoltar { get; }

        /// <summary>True when this pop-up last closed to open a page.</summary>
        public bool FechouParaAbrirTela { get; private set; }

        protected override Task OnRunAsync(Void input)
        {
            FechouParaAbrirTela = false;
            return Task.CompletedTask;
        }

        /// <summary>Opens a pop-up above this one; closes this one too if that pop-up closed to open a page.</summary>
        private protected async Task AbrirPopUpAsync<TPopUp>(AberturaDeTela abertura, PresenterBase<TPopUp, Void, Void> popUp)
            where TPopUp : PopUpViewModel
        {
            await abertura.AbrirAsync(Context, popUp);
            if (popUp.ModeloApresentacao.FechouParaAbrirTela && IsRunning)
            {
                FechouParaAbrirTela = true;
                await Finish(Void.Value);
            }
        }

        /// <summary>Closes this pop-up, then runs the page.</summary>
        private protected Task AbrirTelaAsync(AberturaDeTela abertura, LifecycleStep<Void, Void> tela)
        {
            return abertura.AbrirAsync(Context, tela, async () =>
            {
                FechouParaAbrirTela = true;
                await Finish(Void.Value);
            });
        }
    }
}
