/*
 * Xamarin.Forms page for configuring a marker's address; it binds itself to its view model and
 * hands run and finish calls to it, so the flow of the screen is driven by the view model.
 */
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
    public partial class ConfiguracaoDeEnderecoDoMarcador : ContentPage, PresenterBase<ConfiguracaoDeEnderecoDoMarcadorViewModel, Void, Void>
    {
        public ConfiguracaoDeEnderecoDoMarcador(ConfiguracaoDeEnderecoDoMarcadorViewModel viewModel)
        {
            Requires.NotNull(viewModel, nameof(viewModel));
            // The same instance serves as the binding source for the XAML and as the target of the
            // presenter calls below.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public ConfiguracaoDeEnderecoDoMarcadorViewModel ModeloApresentacao { get; }

        public void Dispose()
        {

        }

        public Task<bool> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }

        public Task<bool> FinishWithError(System.Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        /// <summary>
        /// Explicit interface member that reports the page's own Title as the presenter title.
        /// </summary>
        string PresenterHandle.Title => Title;

        protected override bool OnBackButtonPressed()
        {
            // Back presses go through the view model's back command; returning true marks the
            // event handled, so the page does not pop itself and navigation is left to that
            // command.
            ModeloApresentacao.BtnVoltar.Execute(null);
            return true;
        }

    }
}
