/*
 * Hosts a ConteudoCentralRelatorioGeoViewModel in a bindable property and exposes commands that
 * open and close a view menu. The injectable constructor checks and stores the view model, builds
 * two commands that swap its MenuVistaAbre/MenuVistaFecha flags, and then loads the XAML. The
 * parameterless constructor only loads the XAML, so Conteudo stays null and the commands stay
 * unset.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal;

using Solribex.Presentation.View;
using Solribex.Infraestrutura.Dependency;
using Solribex.Validation;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralRelatorioGeo : ContentView
    {
        /// <summary>
        /// Registered under the name "Conteudo" to match the CLR wrapper below, and changes are
        /// routed through OnModeloApresentacaoChanged.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create(
            "Conteudo",
            typeof(ConteudoCentralRelatorioGeoViewModel),
            typeof(ConteudoCentralRelatorioGeo),
            defaultBindingMode: BindingMode.OneWay,
            defaultValue: null,
            propertyChanged: OnModeloApresentacaoChanged);

        public SynchronizedCommand BtnVistaGuide { get; set; }
        public SynchronizedCommand BtnFecharMenuVista { get; set; }

        public SynchronizedCommand BtnZoomIn { get; set; }
        public SynchronizedCommand BtnZoomOut { get; set; }

        public SynchronizedCommand BtnVistaAerea { get; set; }
        public SynchronizedCommand BtnPerspectivaDoisD { get; set; }
        public SynchronizedCommand BtnPerspectivaTresD { get; set; }

        public Solribex.Presentation.View.Components.ModeloApresentacaoBotaoInterativo ModeloBotaoInterativoControlador { get; set; }

        public ConteudoCentralRelatorioGeoViewModel Conteudo
        {
            get => (ConteudoCentralRelatorioGeoViewModel)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = bindable as ConteudoCentralRelatorioGeo;

            // The comparison is by reference, so assigning the same instance again raises no extra
            // "Conteudo" notification.
            if (view != null && oldValue != newValue)
            {
                view.OnPropertyChanged("Conteudo");
            }
        }

        [Injectable]
        public ConteudoCentralRelatorioGeo(ConteudoCentralRelatorioGeoViewModel seletorRootConteudoRelatorioViewModel)
        {
            Requires.NotNull(seletorRootConteudoRelatorioViewModel, "seletorRootConteudoRelatorioViewModel");

            // Assigned before InitializeComponent, so bindings created while the XAML loads
            // already find the view model.
            Conteudo = seletorRootConteudoRelatorioViewModel;

            BtnVistaGuide = new SynchronizedCommand(TaskBtnVistaGuide, SynchronizationBehavior.IgnoreIfBusy, true);
            BtnFecharMenuVista = new SynchronizedCommand(TaskBtnFecharMenuVista, SynchronizationBehavior.IgnoreIfBusy, true);

            InitializeComponent();
        }

        public ConteudoCentralRelatorioGeo()
        {
            InitializeComponent();
        }
  

        /// <summary>
        /// Acts only from the state Abre=true/Fecha=false, turning it into Abre=false/Fecha=true;
        /// any other combination is left unchanged.
        /// </summary>
        private void TaskBtnVistaGuide()
        {
            if (Conteudo.MenuVistaAbre == true &&
                Conteudo.MenuVistaFecha == false)
            {
                Conteudo.MenuVistaAbre = false;
                Conteudo.MenuVistaFecha = true;
            }
        }

        /// <summary>
        /// Mirror of TaskBtnVistaGuide: from Abre=false/Fecha=true it restores
        /// Abre=true/Fecha=false, so the two commands alternate between the same two states.
        /// </summary>
        private void TaskBtnFecharMenuVista()
        {
            if (Conteudo.MenuVistaAbre == false &&
                Conteudo.MenuVistaFecha == true)
            {
                Conteudo.MenuVistaAbre = true;
                Conteudo.MenuVistaFecha = false;
            }
        }
    }
}
