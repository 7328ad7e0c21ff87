/*
 * Hosts a map navigation panel that keeps its view model in a bindable property and exposes button
 * commands for XAML bindings. Eight commands are built here: some drive the map component (zoom,
 * 2D/3D perspective, centering), some flip the paired MenuVistaAbre/MenuVistaFecha flags on the
 * view model, and one forwards to ComandoManobra. Four more commands are read straight from the
 * view model on each access. Every view-changing action ends by calling TaskBtnFecharMenuVista,
 * which returns the flags to the (true, false) state.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovas;
using Solribex.Infraestrutura.Dependency;
using Solribex.Presentation.View;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralNavegacaoMarcadorDeCovas : ContentView
    {
        /// <summary>
        /// Registered under the name "Conteudo", not the field's name, and backs the Conteudo
        /// property; replacing the view model raises PropertyChanged for Conteudo so bindings that
        /// go through it are re-read.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
            BindableProperty.Create(nameof(Conteudo),
                typeof(ConteudoCentralNavegacaoMarcadorDeCovasViewModel),
                typeof(ConteudoCentralNavegacaoMarcadorDeCovas),
                propertyChanged: OnModeloApresentacaoChanged);

        [Injectable]
        public ConteudoCentralNavegacaoMarcadorDeCovas(
            ConteudoCentralNavegacaoMarcadorDeCovasViewModel seletorRootConteudoNavegacaoViewModel)
        {
            // Rejects a missing view model, because every command below reads Conteudo.
            Requires.NotNull(seletorRootConteudoNavegacaoViewModel, nameof(seletorRootConteudoNavegacaoViewModel));
            this.Conteudo = seletorRootConteudoNavegacaoViewModel;

            // These auto-properties raise no change notification, so they are assigned before
            // InitializeComponent creates the XAML bindings that read them.
            BtnVistaGeo = new SynchronizedCommand(TaskBtnVistaGeo);
            BtnFecharMenuVista = new SynchronizedCommand(TaskBtnFecharMenuVista);
            BtnZoomIn = new SynchronizedCommand(ZoomIn);
            BtnZoomOut = new SynchronizedCommand(ZoomOut);
            BtnVistaAerea = new SynchronizedCommand(VistaAerea);
            BtnPerspectivaDoisD = new SynchronizedCommand(PerspectivaDoisD);
            BtnPerspectivaTresD = new SynchronizedCommand(PerspectivaTresD);
            BtnManobra = new SynchronizedCommand(TaskBtnManobra);

            InitializeComponent();
        }

        /// <summary>
        /// Leaves Conteudo and all command properties unset; Conteudo must be assigned before the
        /// four forwarding command properties are read.
        /// </summary>
        public ConteudoCentralNavegacaoMarcadorDeCovas()
        {
            InitializeComponent();
        }


        public SynchronizedCommand BtnVistaGeo { get; set; }
        public SynchronizedCommand BtnFecharMenuVista { get; set; }
        public SynchronizedCommand BtnZoomIn { get; set; }
        public SynchronizedCommand BtnZoomOut { get; set; }
        public SynchronizedCommand BtnVistaAerea { get; set; }
        public SynchronizedCommand BtnPerspectivaDoisD { get; set; }
        public SynchronizedCommand BtnPerspectivaTresD { get; set; }
        public SynchronizedCommand BtnManobra { get; set; }
        /// <summary>
        /// Forwarded from the view model on every read; a new Conteudo yields new commands only
        /// after its change notification.
        /// </summary>
        public SynchronizedCommand BtnRealinharEsquerda => Conteudo.ComandoRealinharEsquerda;
        public SynchronizedCommand BtnRealinharCentral => Conteudo.ComandoRealinharCentral;
        public SynchronizedCommand BtnRealinharDireita => Conteudo.ComandoRealinharDireita;
        public SynchronizedCommand BtnPintarTrajetoria => Conteudo.ComandoPintarTrajetoria;

        public ConteudoCentralNavegacaoMarcadorDeCovasViewModel Conteudo
        {
            get => (ConteudoCentralNavegacaoMarcadorDeCovasViewModel) GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue,
            object newValue)
        {
            if (bindable is ConteudoCentralNavegacaoMarcadorDeCovas view)
            {
                view.OnPropertyChanged(nameof(Conteudo));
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
            // Both flags false gives the flat view; PerspectivaTresD sets both true.
            MapaShapeMaquinaUiComponent.NavigationMode = false;
            MapaShapeMaquinaUiComponent.PerspectiveMode = false;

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
        /// Acts only in the (MenuVistaAbre true, MenuVistaFecha false) state and flips it to
        /// (false, true); any other combination is left unchanged.
        /// </summary>
        void TaskBtnVistaGeo()
        {
            if (Conteudo.MenuVistaAbre && !Conteudo.MenuVistaFecha)
            {
                Conteudo.MenuVistaAbre = false;
                Conteudo.MenuVistaFecha = true;
            }
        }

        /// <summary>
        /// Reverse of TaskBtnVistaGeo: only (false, true) becomes (true, false), so calling it
        /// again, or with both flags equal, does nothing.
        /// </summary>
        void TaskBtnFecharMenuVista()
        {
            if (!Conteudo.MenuVistaAbre && Conteudo.MenuVistaFecha)
            {
                Conteudo.MenuVistaAbre = true;
                Conteudo.MenuVistaFecha = false;
            }
        }

        void TaskBtnManobra()
        {
            // Runs the view model's command with a null parameter.
            Conteudo.ComandoManobra.Execute(null);
        }
    }
}
