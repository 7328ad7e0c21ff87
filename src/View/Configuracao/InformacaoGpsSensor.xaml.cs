/*
 * Xamarin.Forms page for GPS sensor information that hands its presenter contract (run, finish,
 * finish with error) straight to its view model. Each time the page appears, it asks the view
 * model to populate target data and read the GPS status, and it routes the hardware back button to
 * the view model as well.
 */
using System;
using System.Threading.Tasks;

using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;

using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms;

using Solribex.Presentation.View.UseCase;

using Solribex.Validation;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InformacaoGpsSensor : ContentPage, PresenterBase<
      InformacaoGpsSensorViewModel, Void, Void>
    {
        public InformacaoGpsSensor(InformacaoGpsSensorViewModel viewModel)
        {
            Requires.NotNull(viewModel, nameof(viewModel));

            // The same view model instance serves as binding context and presenter model, and it
            // is set before InitializeComponent so the XAML bindings resolve against it.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();

            // Appearing fires on every display of the page, so the data is refreshed each time it
            // is shown again.
            Appearing += OnAppearing;
        }

        public InformacaoGpsSensorViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => Title;

        public void Dispose()
        {
        }

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);
        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

        public Task<Void> RunAsync(
          Void input,
          PresentationExecutionContext context,
          System.Threading.CancellationToken cancellationToken = default) =>
          ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            // Returning true stops the platform's default back navigation, so leaving the page is
            // up to the view model.
            return true;
        }

        private void OnAppearing(object sender, EventArgs e)
        {
            ModeloApresentacao.PopulateTargetData();
            ModeloApresentacao.ObterStatusGps();
        }
    }
}
