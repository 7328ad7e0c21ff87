/*
 * Pop-up view that passes its presenter calls to its view model. Running, finishing and finishing
 * with an error return the view model's own tasks, and the back button and a tap on the background
 * both run the view model's back command.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SistemaPopUp : PopUpPosicionavel, PresenterBase<SistemaPopUpViewModel, Void, Void>
    {
        public SistemaPopUp(SistemaPopUpViewModel viewModel)
        {
            // The same view model serves as binding context and as the target of the delegating
            // methods below.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public SistemaPopUpViewModel ModeloApresentacao { get; }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        /// <summary>
        /// Empty: the view model is not disposed here.
        /// </summary>
        public void Dispose()
        {
        }

        public Task<bool> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }

        public Task<bool> FinishWithError(Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            // Returning true marks the press as handled, so the default back handling does not
            // run.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            return true;
        }
    }
}
