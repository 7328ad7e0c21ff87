/*
 * A Xamarin.Forms content view that holds its view model in a two-way bindable property named
 * "Conteudo". The injectable constructor rejects a null view model, stores it in that property,
 * sets the "Shapes_Experimental" flag and then builds the XAML. The parameterless constructor only
 * builds the XAML. When the bindable value changes, a static callback raises a change notification
 * for "Conteudo".
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudas
{
    [global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralOperacaoSensorDeMudas : global::Xamarin.Forms.ContentView
    {
        [global::Solribex.Infraestrutura.Dependency.Injectable]
        public ConteudoCentralOperacaoSensorDeMudas (global::Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudas.ConteudoCentralOperacaoSensorDeMudasViewModel seletorConteudoCentralOperacaoSensorDeMudasViewModel)
        {
            Solribex.Validation.Requires.NotNull(seletorConteudoCentralOperacaoSensorDeMudasViewModel, nameof(seletorConteudoCentralOperacaoSensorDeMudasViewModel));
            
            // The view model is stored before InitializeComponent, so bindings built from the XAML
            // already find it set.
            this.Conteudo = seletorConteudoCentralOperacaoSensorDeMudasViewModel;
            // The flag is set before InitializeComponent, so it is already in place when the XAML
            // is built.
            global::Xamarin.Forms.Device.SetFlags(new string[]
            {
                "Shapes_Experimental"
            });
            InitializeComponent ();
            
        }
        
        /// <summary>
        /// With this constructor, Conteudo keeps the property default of null until it is set or
        /// bound.
        /// </summary>
        public ConteudoCentralOperacaoSensorDeMudas ()
        {
            InitializeComponent ();
        }

        private static void OnModeloApresentacaoChanged (BindableObject bindable, Object oldValue, Object newValue)
        {
            var sender = bindable as ConteudoCentralOperacaoSensorDeMudas;
            // Both values are typed object, so this compares references. Assigning the same
            // instance again raises no notification.
            if (sender != null && oldValue != newValue)
            {
                sender.OnPropertyChanged("Conteudo");
            }
        }

        public global::Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudas.ConteudoCentralOperacaoSensorDeMudasViewModel Conteudo
        {
            get
            {
                return (global::Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudas.ConteudoCentralOperacaoSensorDeMudasViewModel)GetValue(ModeloApresentacaoProperty);
            }
            set
            {
                SetValue(ModeloApresentacaoProperty, value);
            }
        }

        public global::Solribex.Presentation.View.Components.Application.ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoGpsMenu { get; private set; }

        /// <summary>
        /// The registered name is "Conteudo", matching the wrapper property rather than the field
        /// name. The default value is null.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create("Conteudo", typeof(global::Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudas.ConteudoCentralOperacaoSensorDeMudasViewModel), typeof(ConteudoCentralOperacaoSensorDeMudas), null, BindingMode.TwoWay, null, OnModeloApresentacaoChanged);
    }
}
