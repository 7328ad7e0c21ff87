/*
 * Provides a Xamarin.Forms content view whose view model is held in a bindable property. The
 * injected constructor rejects a null view model, stores it, sets the Shapes_Experimental flag and
 * then loads the XAML. The parameterless constructor only loads the XAML, so the view model stays
 * null. Changing the property raises a change notification for Conteudo.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovas;
using Solribex.Infraestrutura.Dependency;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralOperacaoMarcadorDeCovas : ContentView
    {
        /// <summary>
        /// Registered under the name Conteudo as one-way, with a null default and
        /// OnModeloApresentacaoChanged as the change callback.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create("Conteudo", typeof(ConteudoCentralOperacaoMarcadorDeCovasViewModel), typeof(ConteudoCentralOperacaoMarcadorDeCovas), null, BindingMode.OneWay, null, OnModeloApresentacaoChanged);

        [Injectable]
        public ConteudoCentralOperacaoMarcadorDeCovas(ConteudoCentralOperacaoMarcadorDeCovasViewModel seletorConteudoCentralOperacaoMarcadorDeCovasViewModel)
        {
            Requires.NotNull(seletorConteudoCentralOperacaoMarcadorDeCovasViewModel, "seletorConteudoCentralOperacaoMarcadorDeCovasViewModel");

            Conteudo = seletorConteudoCentralOperacaoMarcadorDeCovasViewModel;

            // The flag is set before InitializeComponent, so it is already in effect when the XAML
            // is loaded.
            Device.SetFlags(new[] { "Shapes_Experimental" });

            InitializeComponent();
        }

        public ConteudoCentralOperacaoMarcadorDeCovas()
        {
            InitializeComponent();
        }

        public ConteudoCentralOperacaoMarcadorDeCovasViewModel Conteudo
        {
            get => (ConteudoCentralOperacaoMarcadorDeCovasViewModel)GetValue(ModeloApresentacaoProperty);
            set
            {
                SetValue(ModeloApresentacaoProperty, value);
            }
        }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoGpsMenu { get; private set; }

        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Both values are typed as object, so this compares references; only when they differ
            // are listeners told that Conteudo changed.
            if (bindable is ConteudoCentralOperacaoMarcadorDeCovas control && oldValue != newValue)
            {
                control.OnPropertyChanged(nameof(Conteudo));
            }
        }
    }
}
