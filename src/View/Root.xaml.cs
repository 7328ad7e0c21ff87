/*
 * Xamarin.Forms page for the planting-controller screen, bound to a RootViewModel. The page
 * registers template selectors that choose per-controller templates, then builds its content
 * through a TemplateLoader. Its presenter and lifecycle calls are forwarded unchanged to the view
 * model, which holds the run state. Tap handlers anchor the view model's popups to the tapped
 * element.
 */
using System;
using System.CodeDom.Compiler;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View.Binding;
using Solribex.Presentation.View.Binding.FromModel;
using Solribex.Presentation.View.Binding.ToModel;
using PropertyChanged;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Drawing.Application.Screens;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Navigate;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.PopUp;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.TemplateSelector;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [AddINotifyPropertyChangedInterface]
    public partial class Root : ContentPage,
        PresenterBase<RootViewModel, (Login.Aplicacao.Login.SessaoUsuario, bool, Drawing.Application.Screens.SinglePrecision.SinglePrecisionScreenFactory), Void>,
        LifecycleStep<(Login.Aplicacao.Login.SessaoUsuario, bool, Drawing.Application.Screens.SinglePrecision.SinglePrecisionScreenFactory), Void>,
        IDisposable,
        PresenterHandle
    {
        public Root(RootViewModel viewModel)
        {
            // The view model becomes the binding context before InitializeComponent, so bindings
            // created while the XAML loads already resolve against it.
            BindingContext = ModeloApresentacao = viewModel;
            this.InitializeComponent();
            // These selectors are added after InitializeComponent because two of them read
            // XAML-defined templates by key, and the ResourceDictionary indexer throws if a key is
            // missing. Here both controller kinds share one template factory, and Nenhum shows the
            // incorrectly-loaded screen.
            Resources.Add("SelectorOperacaoDistanciaEntreCovas", new ControladorDePlantioTemplateSelector { MarcadorDeCovas = new DataTemplate(CriarTemplateOperacaoDistanciaEntreCovas), SensorDeMudas = new DataTemplate(CriarTemplateOperacaoDistanciaEntreCovas), Nenhum = CriarTemplateTelaCarregadaIncorretamente() });
            Resources.Add("SelectorOperacaoMarcacao", new ControladorDePlantioTemplateSelector { MarcadorDeCovas = (DataTemplate)Resources["TemplateMarcacaoDeCovas"], SensorDeMudas = new DataTemplate(CriarTemplateMarcacaoDeMudas), Nenhum = CriarTemplateTelaCarregadaIncorretamente() });
            Resources.Add("SelectorConfiguracao", new ControladorDePlantioTemplateSelector { MarcadorDeCovas = (DataTemplate)Resources["ConfiguracaoMarcadorDeCovasTemplate"], SensorDeMudas = new DataTemplate(CriarTemplateConfiguracaoSensor), Nenhum = CriarTemplateTelaCarregadaIncorretamente() });
            // Content is assigned last, after all three selectors exist in Resources. The loader
            // gets this page both as its root and as its only parent value.
            Content = (Xamarin.Forms.View)new TemplateLoader { parentValues = new object[] { this }, root = this }.LoadDataTemplate();
        }
        public RootViewModel ModeloApresentacao { get; }
        /// <summary>
        /// Each cast requires the popup to implement PopUpPosicionavel and the sender to be a
        /// VisualElement. Otherwise it throws InvalidCastException.
        /// </summary>
        private void FrmConfiguracaoSistema_OnTapped(object sender, EventArgs e)
        {
            ((PopUpPosicionavel)ModeloApresentacao.SistemaPopUp).AtualizarPosicao((VisualElement)sender);
        }

        /// <summary>
        /// One tap anchors both the basic and the advanced popup to the same element, so either one
        /// opens beside it.
        /// </summary>
        private void TapPosicionarConfiguracaoMarcadorDeCovas(object sender, EventArgs e)
        {
            ((PopUpPosicionavel)ModeloApresentacao.MarcadorDeCovasPopUp).AtualizarPosicao((VisualElement)sender);
            ((PopUpPosicionavel)ModeloApresentacao.MarcadorDeCovasAvancadoPopUp).AtualizarPosicao((VisualElement)sender);
        }

        private void TapPosicionarConfiguracaoSensor(object sender, EventArgs e)
        {
            ((PopUpPosicionavel)ModeloApresentacao.SensorMudaPopUp).AtualizarPosicao((VisualElement)sender);
            ((PopUpPosicionavel)ModeloApresentacao.SensorMudaAvancadoPopUp).AtualizarPosicao((VisualElement)sender);
        }

        private void FrmConfiguracaoGPS_OnTapped(object sender, EventArgs e)
        {
            ((PopUpPosicionavel)ModeloApresentacao.GpsPopUp).AtualizarPosicao((VisualElement)sender);
        }
     
        public void Dispose()
        {
        }

        /// <summary>
        /// The page keeps no lifecycle state of its own, so its result and error reporting come
        /// straight from the view model.
        /// </summary>
        public Task<bool> Finish(Void result) 
            => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception)
            => ModeloApresentacao.FinishWithError(exception);

        public Task<Void> RunAsync((Login.Aplicacao.Login.SessaoUsuario, bool, Drawing.Application.Screens.SinglePrecision.SinglePrecisionScreenFactory) input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        /// <summary>
        /// Returning true consumes the hardware back press, so it never pops this page.
        /// </summary>
        protected override bool OnBackButtonPressed() => true;
    }
}
