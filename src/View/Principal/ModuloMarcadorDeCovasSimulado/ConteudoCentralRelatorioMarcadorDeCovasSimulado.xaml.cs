/*
 * Hosts a map component for a report and exposes button commands that either drive that map or
 * switch two menu flags on the view model. The injected constructor checks the view model, stores
 * it in the bindable Conteudo property and builds every command before InitializeComponent runs,
 * so they already exist when the XAML is loaded. Each command calls one private method: zoom,
 * centring and 2D/3D methods act on MapaShapeMaquinaUiComponent, while the two menu methods flip
 * MenuVistaAbre and MenuVistaFecha on Conteudo.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovasSimulado;
using Solribex.Infraestrutura.Dependency;
using Solribex.Presentation.View;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovasSimulado
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralRelatorioMarcadorDeCovasSimulado : ContentView
    {
        /// <summary>
        /// Registered under the name Conteudo with a two-way default binding mode, so a bound
        /// source can both feed and receive the view model; changes go through
        /// OnModeloApresentacaoChanged.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
                BindableProperty.Create(
                    nameof(ConteudoCentralRelatorioMarcadorDeCovasSimulado.Conteudo),
                    typeof(ConteudoCentralRelatorioMarcadorDeCovasSimuladoViewModel),
                    typeof(ConteudoCentralRelatorioMarcadorDeCovasSimulado),
                    defaultValue: default(ConteudoCentralRelatorioMarcadorDeCovasSimuladoViewModel),
                    defaultBindingMode: BindingMode.TwoWay,
                    propertyChanged: ConteudoCentralRelatorioMarcadorDeCovasSimulado.OnModeloApresentacaoChanged);

        [Injectable]
        public ConteudoCentralRelatorioMarcadorDeCovasSimulado(ConteudoCentralRelatorioMarcadorDeCovasSimuladoViewModel seletorRootConteudoRelatorioViewModel)
        {
            // Fails before anything is stored, so Conteudo holds a non-null view model whenever
            // this constructor completes.
            Requires.NotNull(seletorRootConteudoRelatorioViewModel, nameof(seletorRootConteudoRelatorioViewModel));
            this.Conteudo = seletorRootConteudoRelatorioViewModel;

            // Each command is created with canExecute set to true and runs one private method of
            // this view.
            BtnVistaGuide = new SynchronizedCommand(() => this.TaskBtnVistaGuide(), canExecute: true);
            BtnFecharMenuVista = new SynchronizedCommand(() => this.TaskBtnFecharMenuVista(), canExecute: true);
            BtnZoomIn = new SynchronizedCommand(() => this.ZoomIn(), canExecute: true);
            BtnZoomOut = new SynchronizedCommand(() => this.ZoomOut(), canExecute: true);
            BtnVistaAerea = new SynchronizedCommand(() => this.VistaAerea(), canExecute: true);
            BtnPerspectivaDoisD = new SynchronizedCommand(() => this.PerspectivaDoisD(), canExecute: true);
            BtnPerspectivaTresD = new SynchronizedCommand(() => this.PerspectivaTresD(), canExecute: true);
            // Runs after the commands are assigned, so the XAML content is built while they are
            // already set.
            InitializeComponent();
        }

        /// <summary>
        /// Only loads the XAML: Conteudo keeps its default null and no command is created.
        /// </summary>
        public ConteudoCentralRelatorioMarcadorDeCovasSimulado()
        {
            InitializeComponent();
        }

        public SynchronizedCommand BtnVistaGuide { get; set; }
        public SynchronizedCommand BtnFecharMenuVista { get; set; }
        public SynchronizedCommand BtnZoomIn { get; set; }
        public SynchronizedCommand BtnZoomOut { get; set; }
        public SynchronizedCommand BtnVistaAerea { get; set; }
        public SynchronizedCommand BtnPerspectivaDoisD { get; set; }
        public SynchronizedCommand BtnPerspectivaTresD { get; set; }
        public Solribex.Presentation.View.Components.ModeloApresentacaoBotaoInterativo ModeloBotaoInterativoControlador { get; set; }

        public ConteudoCentralRelatorioMarcadorDeCovasSimuladoViewModel Conteudo
        {
            get { return (ConteudoCentralRelatorioMarcadorDeCovasSimuladoViewModel)GetValue(ConteudoCentralRelatorioMarcadorDeCovasSimulado.ModeloApresentacaoProperty); }
            set { SetValue(ConteudoCentralRelatorioMarcadorDeCovasSimulado.ModeloApresentacaoProperty, value); }
        }

        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ConteudoCentralRelatorioMarcadorDeCovasSimulado view = bindable as ConteudoCentralRelatorioMarcadorDeCovasSimulado;
            if (view != null)
            {
                // Compares the old and new values by reference, so assigning the same instance
                // again raises no PropertyChanged for Conteudo.
                if (oldValue != newValue)
                {
                    view.OnPropertyChanged(nameof(ConteudoCentralRelatorioMarcadorDeCovasSimulado.Conteudo));
                }
            }
        }

        private void ZoomIn()
        {
            MapaShapeMaquinaUiComponent.ZoomIn();
        }

        private void ZoomOut()
        {
            MapaShapeMaquinaUiComponent.ZoomOut();
        }

        private void PerspectivaDoisD()
        {
            // 2D mode clears both navigation and perspective on the map, and PerspectivaTresD sets
            // both, so the two flags always change together.
            MapaShapeMaquinaUiComponent.NavigationMode = false;
            MapaShapeMaquinaUiComponent.PerspectiveMode = false;
        }

        private void PerspectivaTresD()
        {
            MapaShapeMaquinaUiComponent.NavigationMode = true;
            MapaShapeMaquinaUiComponent.PerspectiveMode = true;
        }

        private void VistaAerea()
        {
            MapaShapeMaquinaUiComponent.Centralize();
        }

        private void TaskBtnVistaGuide()
        {
            // Moves only from the state open true, closed false to open false, closed true; any
            // other pair of flag values is left as it is.
            if (this.Conteudo.MenuVistaAbre && !this.Conteudo.MenuVistaFecha)
            {
                this.Conteudo.MenuVistaAbre = false;
                this.Conteudo.MenuVistaFecha = true;
            }
        }

        private void TaskBtnFecharMenuVista()
        {
            // Undoes the TaskBtnVistaGuide transition, only from open false, closed true, so
            // repeated presses of either button change nothing.
            if (!this.Conteudo.MenuVistaAbre && this.Conteudo.MenuVistaFecha)
            {
                this.Conteudo.MenuVistaAbre = true;
                this.Conteudo.MenuVistaFecha = false;
            }
        }
    }
}
