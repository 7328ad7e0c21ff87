/*
 * Popup page that uses its view model both as its binding context and as the worker behind the
 * presenter contract. Running, finishing and failing are all forwarded to the view model, so the
 * view holds no state of its own. The back button and a tap outside the popup both run the view
 * model's BtnVoltar command, so either way of leaving follows one path.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.PopUp;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SensorMudaPopUp : PopUpPosicionavel, PresenterBase<SensorMudaPopUpViewModel, Void, Void>
    {
        public SensorMudaPopUp(SensorMudaPopUpViewModel sensorMudaPopUpViewModel)
        {
            // Assigned before InitializeComponent so the bindings made by the compiled XAML
            // already see the view model.
            BindingContext = ModeloApresentacao = sensorMudaPopUpViewModel;
            InitializeComponent();
        }

        public SensorMudaPopUpViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Explicit implementation that reports the page's own title as the presenter's title.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default(CancellationToken)) => ModeloApresentacao.RunAsync(input, context, cancellationToken);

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
            // Returns true after running the command, leaving what happens on leaving to the view
            // model.
            ModeloApresentacao.BtnVoltar.Execute(null);
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            return true;
        }
    }
}
