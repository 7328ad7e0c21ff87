/*
 * Xamarin.Forms page that shows a GPS configuration screen and acts as its presenter by passing
 * every lifecycle call (run, finish, finish with error) straight to the view model it receives. No
 * input or result data flows through it.
 */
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
    public partial class ConfiguracaoGeoGps : ContentPage, PresenterBase<ConfiguracaoGeoGpsViewModel, Void, Void>, PresenterHandle
    {
        public ConfiguracaoGeoGps(ConfiguracaoGeoGpsViewModel modeloApresentacao)
        {
            // The view model is assigned before InitializeComponent so the XAML's bindings already
            // have their context when they are created.
            BindingContext = ModeloApresentacao = modeloApresentacao;
            InitializeComponent();
        }

        public ConfiguracaoGeoGpsViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Explicit interface member that reports the page's own Title to the presenter
        /// infrastructure.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
        }

        /// <summary>
        /// Completion is left entirely to the view model; the page keeps no state of its own.
        /// </summary>
        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(System.Exception exception) => ModeloApresentacao.FinishWithError(exception);

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
