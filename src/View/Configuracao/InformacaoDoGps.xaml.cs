/*
 * A Xamarin.Forms page that shows GPS information and hands all presenter lifecycle work to its
 * view model. The view model is also the XAML binding context. Each time the page appears it
 * refreshes the view model's data, while finish, error and run requests pass straight through to
 * the view model.
 */
using System;
using System.Threading.Tasks;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Validation;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao
{
	[XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class InformacaoDoGps : ContentPage,
        PresenterBase<InformacaoDoGpsViewModel, Void, Void>,
        LifecycleStep<Void, Void>,
        IDisposable,
        PresenterHandle
    {
        public InformacaoDoGps(InformacaoDoGpsViewModel viewModel)
        {
            Requires.NotNull(viewModel, nameof(viewModel));
            
            // The view model becomes the binding context before InitializeComponent, so the
            // bindings declared in the XAML resolve against it as the controls are created.
            this.BindingContext = ModeloApresentacao = viewModel;
            this.InitializeComponent();
            // Appearing fires on every appearance, including a return from another page, so the
            // refresh below runs each time.
            this.Appearing += this.OnAppearing;
        }

        public InformacaoDoGpsViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
        }

        public Task<bool> Finish(Void result) =>
            ModeloApresentacao.Finish(result);

        protected override bool OnBackButtonPressed()
        {
            // Returning true suppresses the platform's default back navigation, leaving the view
            // model's handler as the only response.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
        }

        private void OnAppearing(object sender, EventArgs e)
        {
            // Target data is populated first, then the GPS status is requested.
            this.ModeloApresentacao.PopulateTargetData();
            this.ModeloApresentacao.ObterStatusGps();
        }

        public Task<bool> FinishWithError(Exception exception) =>
            ModeloApresentacao.FinishWithError(exception);

        public Task<Void> RunAsync(
            Void input,
            PresentationExecutionContext context,
            System.Threading.CancellationToken cancellationToken = default) =>
            this.ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
