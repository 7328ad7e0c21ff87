/*
 * A Xamarin.Forms view that keeps its view model in a bindable property exposed as Conteudo. The
 * injectable constructor rejects a null view model, stores it, and sets the Shapes_Experimental
 * flag before loading the XAML. Each change of the property re-raises a change notice for
 * Conteudo.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasNenhum;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Application;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Infraestrutura.Dependency;
using Solribex.Validation;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloPlantioDeMudasNenhum
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralOperacaoPlantioDeMudasNenhum : ContentView
    {
        /// <summary>
        /// Registered under the name Conteudo rather than the field name, so change notices use
        /// that name; no default value is given, so it starts as null.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create(nameof(Conteudo), typeof(ConteudoCentralOperacaoPlantioDeMudasNenhumViewModel), typeof(ConteudoCentralOperacaoPlantioDeMudasNenhum), propertyChanged: OnModeloApresentacaoChanged);

        [Injectable]
        public ConteudoCentralOperacaoPlantioDeMudasNenhum(ConteudoCentralOperacaoPlantioDeMudasNenhumViewModel seletorConteudoCentralOperacaoPlantioDeMudasNenhumViewModel)
        {
            // Throws before anything is assigned or the XAML is built.
            Requires.NotNull(seletorConteudoCentralOperacaoPlantioDeMudasNenhumViewModel, nameof(seletorConteudoCentralOperacaoPlantioDeMudasNenhumViewModel));
            Conteudo = seletorConteudoCentralOperacaoPlantioDeMudasNenhumViewModel;
            Device.SetFlags(new[] { "Shapes_Experimental" });
            
            InitializeComponent();
        }

        /// <summary>
        /// This path sets no flag and leaves Conteudo null until a binding or caller assigns it.
        /// </summary>
        public ConteudoCentralOperacaoPlantioDeMudasNenhum()
        {
            InitializeComponent();
        }

        public ConteudoCentralOperacaoPlantioDeMudasNenhumViewModel Conteudo
        {
            get => ((ConteudoCentralOperacaoPlantioDeMudasNenhumViewModel)GetValue(ModeloApresentacaoProperty));
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoGpsMenu { get; private set; }

        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Raises the notice only when the old and new values are different references.
            if (bindable is ConteudoCentralOperacaoPlantioDeMudasNenhum view && oldValue != newValue)
            {
                view.OnPropertyChanged(nameof(Conteudo));
            }
        }
    }
}
