using System;
using System.Threading.Tasks;
using System.Windows.Input;
using PropertyChanged;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao
{
    /// <summary>
    /// A configuration screen: it edits a copy made when it starts running; Confirmar applies the copy and sends it
    /// to the controller (ExibirCarregamento meanwhile), Voltar drops it; both close the screen.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public abstract class ConfiguracaoEditavelViewModel : PresentationModelBase<Void, Void>
    {
        protected ConfiguracaoEditavelViewModel(ControladorDePlantioViewModel controladorDePlantioViewModel)
        {
            ControladorDePlantioViewModel = controladorDePlantioViewModel;
            BtnVoltar = new SynchronizedCommand(Voltar);
            BtnConfirmar = new SynchronizedCommand(Confirmar);
        }

        public ControladorDePlantioViewModel ControladorDePlantioViewModel { get; }

        public ICommand BtnVoltar { get; }

        public ICommand BtnConfirmar { get; }

        /// <summary>True while the edit is being sent to the controller.</summary>
        public bool ExibirCarregamento { get; private set; }

        protected abstract void Editar();

        protected abstract Task AplicarAsync();

        protected abstract void Descartar();

        protected override Task OnRunAsync(Void input)
        {
            Editar();
            return Task.CompletedTask;
        }

        private async void Confirmar()
        {
            if (!IsRunning || ExibirCarregamento)
            {
                return;
            }
            ExibirCarregamento = true;
            try
            {
                await AplicarAsync();
            }
            catch (Exception erro)
            {
                ExibirCarregamento = false;
                Descartar();
                await FinishWithError(erro);
                return;
            }
            ExibirCarregamento = false;
            Descartar();
            await Finish(Void.Value);
        }

        private async void Voltar()
        {
            if (!IsRunning || ExibirCarregamento)
            {
                return;
            }
            Descartar();
            await Finish(Void.Value);
        }
    }
}
