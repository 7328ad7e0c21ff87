/*
 * Xamarin.Forms page that serves as the presenter for its view model, with no input or result
 * value. It makes the view model its binding context and passes every presenter call (run, finish,
 * finish with error) straight to it. The hardware back button is routed to the view model's
 * command as well.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Presentation.View.UseCase;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoDeControleDoMarcador : ContentPage, PresenterBase<ConfiguracaoDeControleDoMarcadorViewModel, Void, Void>
    {
        public ConfiguracaoDeControleDoMarcador(ConfiguracaoDeControleDoMarcadorViewModel viewModel)
        {
            Requires.NotNull(viewModel, nameof(viewModel));

            // Assigned before InitializeComponent so the XAML bindings find the view model as soon
            // as they are built.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        /// <summary>
        /// Explicit interface member that hands the presenter contract the page's own Title.
        /// </summary>
        string PresenterHandle.Title => base.Title;
        public ConfiguracaoDeControleDoMarcadorViewModel ModeloApresentacao { get; }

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

        /// <summary>
        /// Returns the view model's task unchanged, so the page's run ends exactly when the view
        /// model's run ends.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);

            // Returning true marks the back press as handled, so Xamarin.Forms does not pop the
            // page itself and navigation is left to the BtnVoltar command.
            return true;
        }
    }
}
