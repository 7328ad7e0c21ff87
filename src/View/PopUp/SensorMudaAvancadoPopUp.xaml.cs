/*
 * Presents a popup page whose presenter contract is delegated entirely to its view model:
 * finishing, failing and running all forward to the same view model instance. The system back
 * button and a tap on the background both trigger the view model's BtnVoltar command.
 */
using Rg.Plugins.Popup.Pages;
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
    public partial class SensorMudaAvancadoPopUp : PopUpPosicionavel, PresenterBase<SensorMudaAvancadoPopUpViewModel, Void, Void>
    {
        public SensorMudaAvancadoPopUp(SensorMudaAvancadoPopUpViewModel sensorMudaAvancadoPopUpViewModel)
        {
            // The view model is assigned as binding context before InitializeComponent, so XAML
            // bindings resolve against it as soon as they are created.
            BindingContext = ModeloApresentacao = sensorMudaAvancadoPopUpViewModel;
            InitializeComponent();
        }

        public SensorMudaAvancadoPopUpViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        /// <summary>
        /// Completion is decided by the view model, which owns the popup's result.
        /// </summary>
        public Task<bool> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }

        public Task<bool> FinishWithError(Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default(CancellationToken))
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        /// <summary>
        /// Returning true marks the back press as handled after BtnVoltar runs.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            return true;
        }

        /// <summary>
        /// Background taps go through the same BtnVoltar command as the back button.
        /// </summary>
        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            return true;
        }
    }
}
