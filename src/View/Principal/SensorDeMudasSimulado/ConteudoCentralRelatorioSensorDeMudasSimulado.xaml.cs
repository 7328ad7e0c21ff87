/*
 * Code-behind for a Xamarin.Forms view that holds its view model in a bindable property named
 * "Conteudo" and exposes commands for XAML to bind to. The injectable constructor checks the view
 * model, stores it, creates the two menu commands and only then loads the XAML. Those two commands
 * flip a pair of boolean flags on the view model, MenuVistaAbre and MenuVistaFecha, between
 * opposite states.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudasSimulado;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.XamarinForms.Maquina;
using Solribex.Presentation.View.XamarinForms.Controls;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudasSimulado
{
    using Solribex.Infraestrutura.Dependency;
    using Solribex.Presentation.View;
    using Solribex.Presentation.View.Layout.XamarinForms;
    using Solribex.Validation;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralRelatorioSensorDeMudasSimulado : ContentView
    {
        [Injectable]
        public ConteudoCentralRelatorioSensorDeMudasSimulado(ConteudoCentralRelatorioSensorDeMudasSimuladoViewModel seletorRootConteudoRelatorioViewModel)
        {
            // The view model is rejected when null, before anything is stored or built.
            Requires.NotNull(seletorRootConteudoRelatorioViewModel, nameof(seletorRootConteudoRelatorioViewModel));

            Conteudo = seletorRootConteudoRelatorioViewModel;

            BtnVistaGuide = new SynchronizedCommand(TaskBtnVistaGuide);
            BtnFecharMenuVista = new SynchronizedCommand(TaskBtnFecharMenuVista);

            // The command properties are plain auto-properties that raise no change notification,
            // so they are assigned before the XAML is loaded and its bindings read them.
            InitializeComponent();
        }

        /// <summary>
        /// With this constructor, Conteudo keeps its default of null and no commands are created.
        /// </summary>
        public ConteudoCentralRelatorioSensorDeMudasSimulado()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// The property is registered under the name "Conteudo", so bindings and the re-raised
        /// notification use that name rather than the field's name.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create("Conteudo", typeof(ConteudoCentralRelatorioSensorDeMudasSimuladoViewModel), typeof(ConteudoCentralRelatorioSensorDeMudasSimulado), default(ConteudoCentralRelatorioSensorDeMudasSimuladoViewModel), BindingMode.OneWay, propertyChanged: OnModeloApresentacaoChanged);
        public SynchronizedCommand BtnVistaGuide { get; set; }
        public SynchronizedCommand BtnFecharMenuVista { get; set; }
        public SynchronizedCommand BtnZoomIn { get; set; }
        public SynchronizedCommand BtnZoomOut { get; set; }
        public SynchronizedCommand BtnVistaAerea { get; set; }
        public SynchronizedCommand BtnPerspectivaDoisD { get; set; }
        public SynchronizedCommand BtnPerspectivaTresD { get; set; }
        public ModeloApresentacaoBotaoInterativo ModeloBotaoInterativoControlador { get; set; }

        public ConteudoCentralRelatorioSensorDeMudasSimuladoViewModel Conteudo
        {
            get { return (ConteudoCentralRelatorioSensorDeMudasSimuladoViewModel)GetValue(ModeloApresentacaoProperty); }
            set { SetValue(ModeloApresentacaoProperty, value); }
        }
        
        static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The values are compared as objects, so this is a reference check, and assigning the
            // same view model again raises nothing.
            if (bindable is ConteudoCentralRelatorioSensorDeMudasSimulado && oldValue != newValue)
            {
                ((ConteudoCentralRelatorioSensorDeMudasSimulado)bindable).OnPropertyChanged("Conteudo");
            }
        }

        private void TaskBtnVistaGuide()
        {
            // The flags change only when the menu is open (Abre true, Fecha false), which becomes
            // Abre false and Fecha true. Any other combination is left as it is.
            if (Conteudo.MenuVistaAbre == true && Conteudo.MenuVistaFecha == false)
            {
                Conteudo.MenuVistaAbre = false;
                Conteudo.MenuVistaFecha = true;
            }
        }

        private void TaskBtnFecharMenuVista()
        {
            // This is the inverse of TaskBtnVistaGuide: Abre false and Fecha true becomes Abre
            // true and Fecha false, and any other state is left unchanged.
            if (Conteudo.MenuVistaAbre == false && Conteudo.MenuVistaFecha == true)
            {
                Conteudo.MenuVistaAbre = true;
                Conteudo.MenuVistaFecha = false;
            }
        }
    }
}
