/*
 * Xamarin.Forms view for the central navigation panel of the simulated hole-marker screen, which
 * turns button commands into calls on a map component and on its view model. The injected
 * constructor stores the view model in Conteudo, wraps local handlers in SynchronizedCommand
 * objects, and copies four commands straight from the view model. Zoom and perspective actions go
 * to the map component, while the view-menu handlers flip the paired MenuVistaAbre and
 * MenuVistaFecha flags on the view model.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovasSimulado;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.View;
using Solribex.Infraestrutura.Dependency;
using Solribex.Validation;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovasSimulado
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralNavegacaoMarcadorDeCovasSimulado : ContentView
    {
        private ConteudoCentralNavegacaoMarcadorDeCovasSimulado telaConteudoCentralNavegacaoSimulado;
        private Solribex.Presentation.View.Components.XamarinForms.Maquina.Components.MapaShapeMaquinaUI MapaShapeMaquinaUiComponent;

        #region Construção
        /// <summary>
        /// Used for injection; Requires.NotNull rejects a missing view model before any command is
        /// built. All eight local commands are created with the same SynchronizedCommand options.
        /// </summary>
        [Injectable]
        public ConteudoCentralNavegacaoMarcadorDeCovasSimulado(
            ConteudoCentralNavegacaoMarcadorDeCovasSimuladoViewModel seletorRootConteudoNavegacaoViewModel
        )
        {
            Requires.NotNull(seletorRootConteudoNavegacaoViewModel, nameof(seletorRootConteudoNavegacaoViewModel));

            Conteudo = seletorRootConteudoNavegacaoViewModel;

            BtnVistaMarcadorSimulado = new SynchronizedCommand(
                TaskBtnVistaMarcadorSimulado,
                SynchronizationBehavior.Block,
                controlEnablement: true);

            BtnFecharMenuVista = new SynchronizedCommand(
                TaskBtnFecharMenuVista,
                SynchronizationBehavior.Block,
                controlEnablement: true);

            BtnZoomIn = new SynchronizedCommand(
                ZoomIn,
                SynchronizationBehavior.Block,
                controlEnablement: true);

            BtnZoomOut = new SynchronizedCommand(
                ZoomOut,
                SynchronizationBehavior.Block,
                controlEnablement: true);

            BtnVistaAerea = new SynchronizedCommand(
                VistaAerea,
                SynchronizationBehavior.Block,
                controlEnablement: true);

            BtnPerspectivaDoisD = new SynchronizedCommand(
                PerspectivaDoisD,
                SynchronizationBehavior.Block,
                controlEnablement: true);

            BtnPerspectivaTresD = new SynchronizedCommand(
                PerspectivaTresD,
                SynchronizationBehavior.Block,
                controlEnablement: true);

            BtnManobra = new SynchronizedCommand(
                TaskBtnManobra,
                SynchronizationBehavior.Block,
                controlEnablement: true);

            // These four commands are read from the view model once, here. If Conteudo is replaced
            // later, these properties still hold the commands of the first view model.
            BtnRealinharEsquerda = Conteudo.ComandoRealinharEsquerda;
            BtnRealinharCentral = Conteudo.ComandoRealinharCentral;
            BtnRealinharDireita = Conteudo.ComandoRealinharDireita;
            BtnPintarTrajetoria = Conteudo.ComandoPintarTrajetoria;
            // Runs after every command property has been assigned. These auto-properties raise no
            // change notification, so their values are already in place when the markup is loaded.
            InitializeComponent();
        }

        /// <summary>
        /// Loads only the markup: no view model is set and every command property stays null.
        /// </summary>
        public ConteudoCentralNavegacaoMarcadorDeCovasSimulado()
        {
            InitializeComponent();
        }

        #endregion

        #region Propriedades & Atributos

        #region Botoes
        public SynchronizedCommand BtnVistaMarcadorSimulado
        {
            get;
            set;
        }

        public SynchronizedCommand BtnFecharMenuVista
        {
            get;
            set;
        }

        public SynchronizedCommand BtnZoomIn
        {
            get;
            set;
        }

        public SynchronizedCommand BtnZoomOut
        {
            get;
            set;
        }

        public SynchronizedCommand BtnVistaAerea
        {
            get;
            set;
        }

        public SynchronizedCommand BtnPerspectivaDoisD
        {
            get;
            set;
        }

        public SynchronizedCommand BtnPerspectivaTresD
        {
            get;
            set;
        }

        public SynchronizedCommand BtnPintarTrajetoria
        {
            get;
            set;
        }

        public SynchronizedCommand BtnManobra
        {
            get;
            set;
        }

        public SynchronizedCommand BtnRealinharDireita
        {
            get;
            set;
        }

        public SynchronizedCommand BtnRealinharCentral
        {
            get;
            set;
        }
        public SynchronizedCommand BtnRealinharEsquerda
        {
            get;
            set;
        }   
        #endregion

        /// <summary>
        /// Backed by the bindable ModeloApresentacaoProperty through GetValue and SetValue, so the
        /// value can be set by a binding as well as by the constructor.
        /// </summary>
        public ConteudoCentralNavegacaoMarcadorDeCovasSimuladoViewModel Conteudo
        {
            get => (ConteudoCentralNavegacaoMarcadorDeCovasSimuladoViewModel)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        #endregion

        #region Notificações
        /// <summary>
        /// When the bindable object is this control, re-raises PropertyChanged under the name
        /// Conteudo, so anything watching that property sees the new view model.
        /// </summary>
        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ConteudoCentralNavegacaoMarcadorDeCovasSimulado componente)
            {
                componente.OnPropertyChanged(nameof(Conteudo));
            }
        }

        #endregion

        #region Metodos
        private void ZoomIn()
        {
            MapaShapeMaquinaUiComponent.ZoomIn();
        }

        private void ZoomOut()
        {
            MapaShapeMaquinaUiComponent.ZoomOut();
        }

        /// <summary>
        /// Turns off both the navigation and the perspective flags on the map, then calls the same
        /// handler as the close-menu button.
        /// </summary>
        private void PerspectivaDoisD()
        {
            MapaShapeMaquinaUiComponent.NavigationMode = false;
            MapaShapeMaquinaUiComponent.PerspectiveMode = false;

            TaskBtnFecharMenuVista();
        }

        /// <summary>
        /// Same steps as PerspectivaDoisD, with both map flags set to true.
        /// </summary>
        private void PerspectivaTresD()
        {
            MapaShapeMaquinaUiComponent.NavigationMode = true;
            MapaShapeMaquinaUiComponent.PerspectiveMode = true;

            TaskBtnFecharMenuVista();
        }

        /// <summary>
        /// Calls Centralize on the map before closing the menu.
        /// </summary>
        private void VistaAerea()
        {
            MapaShapeMaquinaUiComponent.Centralize();

            TaskBtnFecharMenuVista();
        }

        /// <summary>
        /// Changes state only when MenuVistaAbre is true and MenuVistaFecha is false; it then swaps
        /// both flags. From any other combination, including both true or both false, nothing
        /// happens.
        /// </summary>
        private void TaskBtnVistaMarcadorSimulado()
        {
            if (Conteudo.MenuVistaAbre == true && Conteudo.MenuVistaFecha == false)
            {
                Conteudo.MenuVistaAbre = false;
                Conteudo.MenuVistaFecha = true;
            }
        }

        /// <summary>
        /// Reverse of TaskBtnVistaMarcadorSimulado: it acts only from MenuVistaAbre false and
        /// MenuVistaFecha true. The two handlers only move between these two states, so calling the
        /// same one twice changes nothing the second time.
        /// </summary>
        private void TaskBtnFecharMenuVista()
        {
            if (Conteudo.MenuVistaAbre == false && Conteudo.MenuVistaFecha == true)
            {
                Conteudo.MenuVistaAbre = true;
                Conteudo.MenuVistaFecha = false;
            }
        }

        /// <summary>
        /// Runs the view model's maneuver command with a null parameter, without first calling
        /// CanExecute.
        /// </summary>
        private void TaskBtnManobra()
        {
            Conteudo.ComandoManobra.Execute(null);
        }
        #endregion
    }
}
