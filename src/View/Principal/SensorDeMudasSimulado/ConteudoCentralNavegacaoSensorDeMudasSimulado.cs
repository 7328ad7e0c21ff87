/*
 * A Xamarin.Forms view that wires buttons for map zoom, 2D/3D perspective, aerial view,
 * realignment, trajectory painting and maneuver to commands, using the injected view model as
 * shared state. Zoom, perspective and centering act directly on MapaShapeMaquinaUiComponent, while
 * realignment, trajectory painting and maneuver come from commands on the view model. The view
 * menu's open or closed state lives in the paired MenuVistaAbre and MenuVistaFecha flags. The
 * perspective and aerial actions also reset that menu state once they finish.
 */
using Solribex.Validation;

using Solribex.Infraestrutura.Dependency;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms.Maquina.Components;
using Solribex.Presentation.View.Components.XamarinForms;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudasSimulado;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudasSimulado
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralNavegacaoSensorDeMudasSimulado : ContentView
    {
        public SynchronizedCommand BtnVistaGeo { get; set; }
        public SynchronizedCommand BtnFecharMenuVista { get; set; }
        public SynchronizedCommand BtnZoomIn { get; set; }
        public SynchronizedCommand BtnZoomOut { get; set; }
        public SynchronizedCommand BtnVistaAerea { get; set; }
        public SynchronizedCommand BtnPerspectivaDoisD { get; set; }
        public SynchronizedCommand BtnPerspectivaTresD { get; set; }
        public SynchronizedCommand BtnPintarTrajetoria { get; set; }
        public SynchronizedCommand BtnManobra { get; set; }
        public SynchronizedCommand BtnRealinharDireita { get; set; }
        public SynchronizedCommand BtnRealinharCentral { get; set; }
        public SynchronizedCommand BtnRealinharEsquerda { get; set; }

        /// <summary>
        /// Stored in the bindable property ModeloApresentacaoProperty rather than a field, so XAML
        /// bindings can see and replace the view model.
        /// </summary>
        public ConteudoCentralNavegacaoSensorDeMudasSimuladoViewModel Conteudo
        {
            get => (ConteudoCentralNavegacaoSensorDeMudasSimuladoViewModel)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        [Injectable]
        public ConteudoCentralNavegacaoSensorDeMudasSimulado(ConteudoCentralNavegacaoSensorDeMudasSimuladoViewModel seletorRootConteudoNavegacaoViewModel)
        {
            // Throws on a null view model before anything reads Conteudo below.
            Requires.NotNull(seletorRootConteudoNavegacaoViewModel, nameof(seletorRootConteudoNavegacaoViewModel));

            // Must be set before the view model's commands are read a few lines down.
            this.Conteudo = seletorRootConteudoNavegacaoViewModel;

            #region [ Header - Área de triggers das ações dos botões ]

            this.BtnVistaGeo = new SynchronizedCommand(TaskBtnVistaGeo, SynchronizationBehavior.BlockFunction, true);
            this.BtnFecharMenuVista = new SynchronizedCommand(TaskBtnFecharMenuVista, SynchronizationBehavior.BlockFunction, true);
            this.BtnZoomIn = new SynchronizedCommand(ZoomIn, SynchronizationBehavior.BlockFunction, true);
            this.BtnZoomOut = new SynchronizedCommand(ZoomOut, SynchronizationBehavior.BlockFunction, true);
            this.BtnVistaAerea = new SynchronizedCommand(VistaAerea, SynchronizationBehavior.BlockFunction, true);
            this.BtnPerspectivaDoisD = new SynchronizedCommand(PerspectivaDoisD, SynchronizationBehavior.BlockFunction, true);
            this.BtnPerspectivaTresD = new SynchronizedCommand(PerspectivaTresD, SynchronizationBehavior.BlockFunction, true);
            this.BtnManobra = new SynchronizedCommand(TaskBtnManobra, SynchronizationBehavior.BlockFunction, true);
            #endregion

            // These four are taken straight from the view model instead of being built here, so
            // their behavior is defined there.
            BtnRealinharEsquerda = Conteudo.ComandoRealinharEsquerda;
            BtnRealinharCentral = Conteudo.ComandoRealinharCentral;
            BtnRealinharDireita = Conteudo.ComandoRealinharDireita;
            BtnPintarTrajetoria = Conteudo.ComandoPintarTrajetoria;
            // Runs only after every command property is assigned, so they already hold values when
            // the XAML content is built.
            InitializeComponent();
        }

        /// <summary>
        /// Leaves Conteudo and every command property unassigned.
        /// </summary>
        public ConteudoCentralNavegacaoSensorDeMudasSimulado()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raises a change for Conteudo so bindings on it refresh; a bindable of another type fails
        /// the cast and nothing happens.
        /// </summary>
        static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var controle = bindable as ConteudoCentralNavegacaoSensorDeMudasSimulado;
            controle?.OnPropertyChanged(nameof(Conteudo));
        }


        private void ZoomIn()
        {
            MapaShapeMaquinaUiComponent.ZoomIn();
        }

        private void ZoomOut()
        {
            MapaShapeMaquinaUiComponent.ZoomOut();
        }

        /// <summary>
        /// 2D mode turns both NavigationMode and PerspectiveMode off; PerspectivaTresD turns both
        /// on.
        /// </summary>
        private void PerspectivaDoisD()
        {
            MapaShapeMaquinaUiComponent.NavigationMode = false;
            MapaShapeMaquinaUiComponent.PerspectiveMode = false;

            // Called directly rather than through BtnFecharMenuVista, so it runs inside the
            // current command.
            TaskBtnFecharMenuVista();
        }

        private void PerspectivaTresD()
        {
            MapaShapeMaquinaUiComponent.NavigationMode = true;
            MapaShapeMaquinaUiComponent.PerspectiveMode = true;

            TaskBtnFecharMenuVista();
        }

        private void VistaAerea()
        {
            MapaShapeMaquinaUiComponent.Centralize();

            TaskBtnFecharMenuVista();
        }

        /// <summary>
        /// Moves the flags from (Abre true, Fecha false) to (false, true); any other combination,
        /// including both true, is left unchanged.
        /// </summary>
        private void TaskBtnVistaGeo()
        {
            if (Conteudo.MenuVistaAbre == true && Conteudo.MenuVistaFecha == false)
            {
                Conteudo.MenuVistaAbre = false;
                Conteudo.MenuVistaFecha = true;
            }
        }

        /// <summary>
        /// The reverse of TaskBtnVistaGeo: only the (Abre false, Fecha true) state changes, back to
        /// (true, false).
        /// </summary>
        private void TaskBtnFecharMenuVista()
        {
            if (Conteudo.MenuVistaAbre == false && Conteudo.MenuVistaFecha == true)
            {
                Conteudo.MenuVistaAbre = true;
                Conteudo.MenuVistaFecha = false;
            }
        }

        private void TaskBtnManobra()
        {
            // Forwards to the view model's maneuver command with a null parameter.
            Conteudo.ComandoManobra.Execute(null);
        }
    }
}
