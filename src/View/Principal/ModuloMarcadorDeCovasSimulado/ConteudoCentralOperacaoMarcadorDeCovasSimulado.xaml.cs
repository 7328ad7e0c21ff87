/*
 * Xamarin.Forms view that holds its view model in a bindable property called Conteudo, which a
 * binding or the injected constructor can set. The constructor checks the view model, stores it,
 * sets the Shapes_Experimental flag and only then loads the XAML. Any later change to the property
 * raises PropertyChanged for Conteudo so that bindings on it refresh.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovasSimulado;
using Solribex.Infraestrutura.Dependency;
using Solribex.Presentation.View.Components.Application;
using Solribex.Validation;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovasSimulado
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralOperacaoMarcadorDeCovasSimulado : ContentView
    {
        /// <summary>
        /// Registered under the name Conteudo, the same as the property that wraps it. The default
        /// is null and values flow one way, from the source to this view.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create(
                    propertyName: "Conteudo",
                    returnType: typeof(ConteudoCentralOperacaoMarcadorDeCovasSimuladoViewModel),
                    declaringType: typeof(ConteudoCentralOperacaoMarcadorDeCovasSimulado),
                    defaultValue: default(ConteudoCentralOperacaoMarcadorDeCovasSimuladoViewModel),
                    defaultBindingMode: BindingMode.OneWay,
                    propertyChanged: OnModeloApresentacaoChanged);

        public ConteudoCentralOperacaoMarcadorDeCovasSimuladoViewModel Conteudo
        {
            get => (ConteudoCentralOperacaoMarcadorDeCovasSimuladoViewModel)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoGpsMenu { get; private set; }

        [Injectable]
        public ConteudoCentralOperacaoMarcadorDeCovasSimulado(ConteudoCentralOperacaoMarcadorDeCovasSimuladoViewModel seletorConteudoCentralOperacaoMarcadorDeCovasSimuladoViewModel)
        {
            Requires.NotNull(seletorConteudoCentralOperacaoMarcadorDeCovasSimuladoViewModel, nameof(seletorConteudoCentralOperacaoMarcadorDeCovasSimuladoViewModel));
            // The view model is stored before InitializeComponent, so XAML bindings on Conteudo
            // find it while the page loads.
            Conteudo = seletorConteudoCentralOperacaoMarcadorDeCovasSimuladoViewModel;

            Device.SetFlags(new string[]
            {
                "Shapes_Experimental"
            });

            InitializeComponent();
        }

        /// <summary>
        /// Leaves Conteudo null until a binding or a caller sets it.
        /// </summary>
        public ConteudoCentralOperacaoMarcadorDeCovasSimulado()
        {
            InitializeComponent();
        }

        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Compares by reference, so assigning the same instance again raises no notification.
            if (bindable is ConteudoCentralOperacaoMarcadorDeCovasSimulado view && oldValue != newValue)
            {
                view.OnPropertyChanged("Conteudo");
            }
        }
    }
}
