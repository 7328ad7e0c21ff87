/*
 * A Xamarin.Forms page that acts as a presenter by delegating to its injected view model: it
 * forwards Finish, FinishWithError and RunAsync to the view model unchanged and sends the hardware
 * back button through the view model's BtnVoltar command.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InformacoesGPS : ContentPage,
    PresenterBase<InformacoesGPSViewModel, Void, Void>, PresenterHandle
    {
        public InformacoesGPS(InformacoesGPSViewModel informacoesGPSViewModel)
        {
            // The binding context is set before InitializeComponent, so the bindings that XAML
            // creates already have the view model as their source.
            BindingContext = ModeloApresentacao = informacoesGPSViewModel;
            InitializeComponent();
        }

        public InformacoesGPSViewModel ModeloApresentacao { get; }

        /// <summary>
        /// PresenterHandle's Title is the page's own Title.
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

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);

            // Returning true tells Xamarin.Forms the back press was handled, so the platform
            // doesn't pop the page and the command decides what happens.
            return true;
        }
    }
}
