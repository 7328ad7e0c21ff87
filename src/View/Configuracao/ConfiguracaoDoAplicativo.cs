/*
 * Xamarin.Forms page for the application settings that acts as a presenter by passing its run,
 * finish and error calls straight to its view model. The same view model is the page's binding
 * source and receives the back-button press.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoDoAplicativo : ContentPage, PresenterBase<ConfiguracaoDoAplicativoViewModel, Void, Void>
    {
        public ConfiguracaoDoAplicativo(ConfiguracaoDoAplicativoViewModel viewModel)
        {
            // The view model is used by every member below, so a null one is rejected before
            // anything is bound.
            Requires.NotNull(viewModel, nameof(viewModel));

            // One instance serves as both XAML binding source and presenter target, so bindings
            // and lifecycle calls act on the same state.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public ConfiguracaoDoAplicativoViewModel ModeloApresentacao { get; }

        private DataTemplate templateNenhum, templateSensorDeMudas, templateMarcadorDeCovas;
        private ConfiguracaoDoAplicativo configuracaoDoAplicativo;

        private object CarregarTemplateNenhum() => CriarLayoutDeConfiguracao();

        private object CarregarTemplateSensorDeMudas() => CriarLayoutDeConfiguracao();

        /// <summary>
        /// The loader gets this page as its parent value when it builds the template.
        /// </summary>
        private object CarregarTemplateMarcadorDeCovas() => new TemplateMarcadorDeCovasLoader { parentValues = new object[] { this } }.LoadDataTemplate();

        public void Dispose()
        {
        }

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

        /// <summary>
        /// Input, execution context and cancellation token reach the view model unchanged.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            // Returning true tells Xamarin.Forms the press is handled, so the page is not popped
            // automatically and leaving it is up to the command.
            return true;
        }
    }
}
