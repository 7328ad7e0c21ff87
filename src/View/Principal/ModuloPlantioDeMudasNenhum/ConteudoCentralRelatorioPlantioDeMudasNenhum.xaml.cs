/*
 * A Xamarin.Forms view that keeps its view model in a one-way bindable property, which is set
 * either by the injected constructor or later by binding. The change callback raises a
 * property-changed notification on the view whenever a different object is stored.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasNenhum;
using Solribex.Infraestrutura.Dependency;
using Solribex.Presentation.View.Components;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloPlantioDeMudasNenhum
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralRelatorioPlantioDeMudasNenhum : ContentView
    {
        /// <summary>
        /// Backing store for ModeloApresentacao: it defaults to null, is one-way, and runs
        /// OnModeloApresentacaoChanged on each change.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create(nameof(ModeloApresentacao), typeof(ConteudoCentralRelatorioPlantioDeMudasNenhumViewModel), typeof(ConteudoCentralRelatorioPlantioDeMudasNenhum), default(ConteudoCentralRelatorioPlantioDeMudasNenhumViewModel), BindingMode.OneWay, propertyChanged: OnModeloApresentacaoChanged);

        [Injectable]
        public ConteudoCentralRelatorioPlantioDeMudasNenhum(ConteudoCentralRelatorioPlantioDeMudasNenhumViewModel seletorRootConteudoRelatorioViewModel) 
        {
            Requires.NotNull(seletorRootConteudoRelatorioViewModel, nameof(seletorRootConteudoRelatorioViewModel));
            // Assigned before InitializeComponent, so the change callback runs before the XAML
            // elements are built.
            ModeloApresentacao = seletorRootConteudoRelatorioViewModel;
            
            InitializeComponent();
        }

        /// <summary>
        /// Leaves ModeloApresentacao null until a binding or caller sets it.
        /// </summary>
        public ConteudoCentralRelatorioPlantioDeMudasNenhum()
        {
            InitializeComponent();
        }

        public ConteudoCentralRelatorioPlantioDeMudasNenhumViewModel ModeloApresentacao
        {
            get => (ConteudoCentralRelatorioPlantioDeMudasNenhumViewModel)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        public ModeloApresentacaoBotaoInterativo ModeloBotaoInterativoControlador { get; set; }

        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = bindable as ConteudoCentralRelatorioPlantioDeMudasNenhum;
            // Both values are typed object, so this compares references.
            if (view != null && oldValue != newValue)
            {
                // The notification carries the view model type's name, not "ModeloApresentacao".
                view.OnPropertyChanged(nameof(ConteudoCentralRelatorioPlantioDeMudasNenhumViewModel));
            }
        }
    }
}
