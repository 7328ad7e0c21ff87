/*
 * A content view that holds its view model in the bindable Conteudo property. The injectable
 * constructor checks and stores the view model, turns on the Shapes experimental flag, and then
 * builds the XAML tree. Any change to the property raises a property-changed notification for
 * Conteudo.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudasSimulado;
using Solribex.Infraestrutura.Dependency;
using Solribex.Presentation.View.Components.Application;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Validation;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudasSimulado
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralOperacaoSensorDeMudasSimulado : ContentView
    {
        [Injectable()]
        public ConteudoCentralOperacaoSensorDeMudasSimulado(ConteudoCentralOperacaoSensorDeMudasSimuladoViewModel seletorConteudoCentralOperacaoSensorDeMudasSimuladoViewModel)
        {
            Requires.NotNull(seletorConteudoCentralOperacaoSensorDeMudasSimuladoViewModel, nameof(seletorConteudoCentralOperacaoSensorDeMudasSimuladoViewModel));

            // The view model is stored before InitializeComponent, so it is already in place when
            // the XAML elements are created.
            Conteudo = seletorConteudoCentralOperacaoSensorDeMudasSimuladoViewModel;

            // Xamarin.Forms experimental flags must be set before the flagged feature is used, so
            // this call comes before InitializeComponent.
            Device.SetFlags(new[] { "Shapes_Experimental" });

            InitializeComponent();
        }

        /// <summary>
        /// Leaves Conteudo at its default of null and sets no experimental flag.
        /// </summary>
        public ConteudoCentralOperacaoSensorDeMudasSimulado()
        {
            InitializeComponent();
        }

        public ConteudoCentralOperacaoSensorDeMudasSimuladoViewModel Conteudo
        {
            get => (ConteudoCentralOperacaoSensorDeMudasSimuladoViewModel)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        /// <summary>
        /// Registered under the name "Conteudo", with a default binding mode of one-way.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty
            = BindableProperty.Create(nameof(Conteudo), typeof(ConteudoCentralOperacaoSensorDeMudasSimuladoViewModel),
                                      typeof(ConteudoCentralOperacaoSensorDeMudasSimulado), default(ConteudoCentralOperacaoSensorDeMudasSimuladoViewModel), BindingMode.OneWay,
                                      propertyChanged: OnModeloApresentacaoChanged);

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoGpsMenu { get; private set; }

        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Compares references, so assigning the same instance again raises nothing.
            if(bindable is ConteudoCentralOperacaoSensorDeMudasSimulado conteudo && (oldValue != newValue))
            {
                conteudo.OnPropertyChanged(nameof(Conteudo));
            }
        }
    }
}
