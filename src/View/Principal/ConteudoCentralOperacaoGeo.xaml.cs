/*
 * Hosts the central content area of the geo operation screen as a Xamarin.Forms view, with its
 * view model kept in a bindable property. The injected constructor checks and stores the view
 * model, enables the shapes flag, then loads the XAML. The parameterless constructor only loads
 * the XAML. Any change to the property raises a change notice for Conteudo so that bindings
 * refresh.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Mensagens;
using Solribex.Presentation.View.Components.Application;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralOperacaoGeo : ContentView
    {
        /// <summary>
        /// Registered under the name Conteudo, so bindings and change notices use that name and not
        /// the field's name; the default is null.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
            BindableProperty.Create ( propertyName: "Conteudo" ,
                                      returnType: typeof ( ConteudoCentralOperacaoGeoViewModel ) ,
                                      declaringType: typeof ( ConteudoCentralOperacaoGeo ) ,
                                      defaultValue: default ( ConteudoCentralOperacaoGeoViewModel ) ,
                                      propertyChanged:
                                      OnModeloApresentacaoChanged );

        [Injectable]
        public ConteudoCentralOperacaoGeo ( ConteudoCentralOperacaoGeoViewModel seletorConteudoCentralOperacaoGeoViewModel )
        {
            Requires.NotNull ( seletorConteudoCentralOperacaoGeoViewModel , nameof ( seletorConteudoCentralOperacaoGeoViewModel ) );

            Conteudo = seletorConteudoCentralOperacaoGeoViewModel;
            // Set before InitializeComponent so that shape elements in the XAML are allowed when
            // it loads.
            Device.SetFlags ( new[] { "Shapes_Experimental" } );
            InitializeComponent ();
        }

        public ConteudoCentralOperacaoGeo ()
        {
            InitializeComponent ();
        }

        public ConteudoCentralOperacaoGeoViewModel Conteudo
        {
            get => ( ConteudoCentralOperacaoGeoViewModel ) GetValue ( ModeloApresentacaoProperty );
            set => SetValue ( ModeloApresentacaoProperty , value );
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoGpsMenu { get; private set; }

        private static void OnModeloApresentacaoChanged ( BindableObject bindable , object oldValue , object newValue )
        {
            // The object != comparison is by reference, so setting the same instance again raises
            // no notice.
            if ( bindable is ConteudoCentralOperacaoGeo telaInterativa && oldValue != newValue )
                telaInterativa.OnPropertyChanged ( nameof ( Conteudo ) );
        }
    }
}
