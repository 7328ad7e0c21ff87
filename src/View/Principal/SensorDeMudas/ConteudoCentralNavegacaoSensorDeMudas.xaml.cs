/*
 * Code-behind for a Xamarin.Forms view that exposes bindable commands for a map component and a
 * view menu. The constructor stores the injected view model in the bindable Conteudo property,
 * wraps local handlers in SynchronizedCommand objects and reuses four of the view model's own
 * commands. Zoom, centering and 2D/3D handlers act on the XAML-named MapaShapeMaquinaUiComponent;
 * the 2D, 3D and aerial handlers then close the view menu. The menu's state lives in two view
 * model flags, MenuVistaAbre and MenuVistaFecha, which the handlers flip together.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudas;
using Solribex.Infraestrutura.Dependency;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms.Maquina.Components;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralNavegacaoSensorDeMudas
    {
        #region |  Declaracoes  |

        [Injectable]
        public ConteudoCentralNavegacaoSensorDeMudas(ConteudoCentralNavegacaoSensorDeMudasViewModel seletorRootConteudoNavegacaoViewModel)
        {
            Requires.NotNull(seletorRootConteudoNavegacaoViewModel, nameof(seletorRootConteudoNavegacaoViewModel));

            // Conteudo is assigned first because the realign and paint commands below are read
            // from it.
            Conteudo = seletorRootConteudoNavegacaoViewModel;
            // Every local handler is wrapped with the same Freeze behavior and true flag.
            BtnVistaGeo = new SynchronizedCommand(TaskBtnVistaGeo, SynchronizationBehavior.Freeze, true);
            BtnFecharMenuVista = new SynchronizedCommand(TaskBtnFecharMenuVista, SynchronizationBehavior.Freeze, true);
            BtnZoomIn = new SynchronizedCommand(ZoomIn, SynchronizationBehavior.Freeze, true);
            BtnZoomOut = new SynchronizedCommand(ZoomOut, SynchronizationBehavior.Freeze, true);
            BtnVistaAerea = new SynchronizedCommand(VistaAerea, SynchronizationBehavior.Freeze, true);
            BtnPerspectivaDoisD = new SynchronizedCommand(PerspectivaDoisD, SynchronizationBehavior.Freeze, true);
            BtnPerspectivaTresD = new SynchronizedCommand(PerspectivaTresD, SynchronizationBehavior.Freeze, true);
            BtnManobra = new SynchronizedCommand(TaskBtnManobra, SynchronizationBehavior.Freeze, true);

            // These commands are taken from the view model as they are, so running them executes
            // view model logic rather than handlers in this class.
            BtnRealinharEsquerda = Conteudo.ComandoRealinharEsquerda;
            BtnRealinharCentral = Conteudo.ComandoRealinharCentral;
            BtnRealinharDireita = Conteudo.ComandoRealinharDireita;
            BtnPintarTrajetoria = Conteudo.ComandoPintarTrajetoria;
            // Runs after every command is assigned, because these auto-properties raise no change
            // notification and bindings created here read them only once.
            InitializeComponent();
        }

        /// <summary>
        /// Leaves Conteudo and every command unset, so XAML bindings to them resolve to null.
        /// </summary>
        public ConteudoCentralNavegacaoSensorDeMudas()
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
        public SynchronizedCommand BtnPintarTrajetoria { get; set; }
        public SynchronizedCommand BtnManobra { get; set; }
        public SynchronizedCommand BtnRealinharDireita { get; set; }
        public SynchronizedCommand BtnRealinharCentral { get; set; }
        public SynchronizedCommand BtnRealinharEsquerda { get; set; }
        #endregion

        #region |  Propriedades  |

        /// <summary>
        /// Registered under the name "Conteudo", matching the CLR property, with OneWay as the
        /// default binding mode.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
            BindableProperty.Create(propertyName: "Conteudo",
                returnType: typeof(ConteudoCentralNavegacaoSensorDeMudasViewModel),
                declaringType: typeof(ConteudoCentralNavegacaoSensorDeMudas),
                defaultValue: default,
                defaultBindingMode: BindingMode.OneWay,
                validateValue: null,
                propertyChanged: OnModeloApresentacaoChanged);

        public ConteudoCentralNavegacaoSensorDeMudasViewModel Conteudo
        {
            get => (ConteudoCentralNavegacaoSensorDeMudasViewModel)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        /// <summary>
        /// Re-raises the change under the name Conteudo so bindings to it refresh; the safe cast
        /// skips any other bindable type.
        /// </summary>
        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as ConteudoCentralNavegacaoSensorDeMudas)?.OnPropertyChanged(nameof(Conteudo));
        }
        #endregion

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
            // 2D clears both the navigation and perspective modes, and 3D sets both.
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
        /// Acts only when the flags are Abre true and Fecha false, turning them into Abre false and
        /// Fecha true; any other pair is left unchanged.
        /// </summary>
        private void TaskBtnVistaGeo()
        {
            if (Conteudo.MenuVistaAbre && !Conteudo.MenuVistaFecha)
            {
                Conteudo.MenuVistaAbre = false;
                Conteudo.MenuVistaFecha = true;
            }
        }

        /// <summary>
        /// Inverse of TaskBtnVistaGeo: Abre false and Fecha true become Abre true and Fecha false,
        /// so calling it when the menu is already in that state does nothing.
        /// </summary>
        private void TaskBtnFecharMenuVista()
        {
            if (!Conteudo.MenuVistaAbre && Conteudo.MenuVistaFecha)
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
