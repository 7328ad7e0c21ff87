/*
 * Xamarin.Forms page that acts as the presenter for ConfiguracaoDoseTeoricaViewModel: it binds its
 * XAML to the view model and forwards every run, finish and error call unchanged to it, so the
 * view model alone handles the work and results.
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
    [XamlFilePath("View\\Configuracao\\ConfiguracaoDoseTeorica.xaml")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoDoseTeorica : ContentPage, PresenterBase<ConfiguracaoDoseTeoricaViewModel, Void, Void>
    {
        public ConfiguracaoDoseTeorica(ConfiguracaoDoseTeoricaViewModel viewModel)
        {
            Requires.NotNull(viewModel, nameof(viewModel));
            // One instance is both the XAML binding source and the target of all delegated
            // presenter calls.
            this.BindingContext = this.ModeloApresentacao = viewModel;
            this.InitializeComponent();
        }

        public ConfiguracaoDoseTeoricaViewModel ModeloApresentacao { get; }
        /// <summary>
        /// Explicit interface member that reports the page's own Title as the presenter title.
        /// </summary>
        string PresenterHandle.Title => base.Title;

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

        public Task<Void> RunAsync(Void input, Solribex.Presentation.View.PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            // Returning true stops the platform's default back navigation, leaving it to
            // BtnVoltar.
            return true;
        }
    }
}
