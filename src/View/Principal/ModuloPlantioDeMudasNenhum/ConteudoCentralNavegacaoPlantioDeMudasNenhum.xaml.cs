/*
 * A Xamarin.Forms content view that exposes button commands for a navigation screen and routes
 * them to a view model held in the bindable property Conteudo. The injectable constructor checks
 * the view model, stores it, wraps local handlers in SynchronizedCommand objects and reuses the
 * view model's trajectory command as is. Only then does it load the XAML. Menu handlers flip the
 * paired flags MenuVistaAbre and MenuVistaFecha, while the manoeuvre and realignment handlers
 * forward to view model commands with a null parameter.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasNenhum;
using Solribex.Infraestrutura.Dependency;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms.Maquina.Components;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Forms.Xaml.Extensions;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloPlantioDeMudasNenhum
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralNavegacaoPlantioDeMudasNenhum : ContentView
    {
        /// <summary>
        /// Registered under the name "Conteudo", which the Conteudo wrapper reads and writes
        /// through GetValue and SetValue. It defaults to null and flows one way.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
            BindableProperty.Create(
                propertyName: "Conteudo",
                returnType: typeof(ConteudoCentralNavegacaoPlantioDeMudasNenhumViewModel),
                declaringType: typeof(ConteudoCentralNavegacaoPlantioDeMudasNenhum),
                defaultValue: default(ConteudoCentralNavegacaoPlantioDeMudasNenhumViewModel),
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: OnModeloApresentacaoChanged
                );

        [Injectable]
        public ConteudoCentralNavegacaoPlantioDeMudasNenhum(
            ConteudoCentralNavegacaoPlantioDeMudasNenhumViewModel seletorRootConteudoNavegacaoViewModel
            )
        {
            Requires.NotNull(seletorRootConteudoNavegacaoViewModel, nameof(seletorRootConteudoNavegacaoViewModel));
            // Conteudo must be set before BtnPintarTrajetoria below, because that line reads
            // ComandoPintarTrajetoria from it.
            Conteudo = seletorRootConteudoNavegacaoViewModel;
            BtnVistaGeo = new SynchronizedCommand(TaskBtnVistaGeo);
            BtnFecharMenuVista = new SynchronizedCommand(TaskBtnFecharMenuVista);
            BtnZoomIn = new SynchronizedCommand(ZoomIn);
            BtnZoomOut = new SynchronizedCommand(ZoomOut);
            BtnVistaAerea = new SynchronizedCommand(VistaAerea);
            BtnManobra = new SynchronizedCommand(TaskBtnManobra);
            BtnRealinharDireita = new SynchronizedCommand(TaskBtnRealinhamentoDireita);
            BtnRealinharCentral = new SynchronizedCommand(TaskBtnRealinhamentoCentral);
            BtnRealinharEsquerda = new SynchronizedCommand(TaskBtnRealinhamentoEsquerda);
            BtnPintarTrajetoria = Conteudo.ComandoPintarTrajetoria;
            // The command setters raise no change notification, so all commands are assigned
            // before the XAML loads. That way the bindings created during InitializeComponent read
            // values that are already present.
            InitializeComponent();

        }
        /// <summary>
        /// With this constructor Conteudo keeps its null default and no command properties are
        /// assigned.
        /// </summary>
        public ConteudoCentralNavegacaoPlantioDeMudasNenhum()
        {
            InitializeComponent();
        }

        #region Properties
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

        public ConteudoCentralNavegacaoPlantioDeMudasNenhumViewModel Conteudo
        {
            get { return (ConteudoCentralNavegacaoPlantioDeMudasNenhumViewModel)GetValue(ModeloApresentacaoProperty); }
            set { SetValue(ModeloApresentacaoProperty, value); }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Raises PropertyChanged for "Conteudo" on the view itself, so bindings that read Conteudo
        /// refresh after SetValue. Bindables of any other type are ignored.
        /// </summary>
        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ConteudoCentralNavegacaoPlantioDeMudasNenhum view)
            {
                view.OnPropertyChanged("Conteudo");
            }
        }

        private void ZoomIn()
        {
        }

        private void ZoomOut()
        {
        }

        /// <summary>
        /// Aerial view currently only runs the menu toggle in TaskBtnFecharMenuVista.
        /// </summary>
        private void VistaAerea()
        {
            TaskBtnFecharMenuVista();
        }
        /// <summary>
        /// Acts only when MenuVistaAbre is true and MenuVistaFecha is false, and swaps them to
        /// false and true. If both flags are equal, nothing changes.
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
        /// This is the reverse of TaskBtnVistaGeo: from Abre false and Fecha true it sets Abre true
        /// and Fecha false, and any other combination is left untouched.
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
            // Runs the view model's command directly with a null parameter. No CanExecute call is
            // made here.
            Conteudo.ComandoManobra.Execute(null);
        }

        /// <summary>
        /// Each realignment handler forwards to the matching view model command in the same way as
        /// the manoeuvre handler.
        /// </summary>
        private void TaskBtnRealinhamentoDireita()
        {
            Conteudo.ComandoRealinharDireita.Execute(null);
        }
        private void TaskBtnRealinhamentoCentral()
        {
            Conteudo.ComandoRealinharCentral.Execute(null);
        }
        private void TaskBtnRealinhamentoEsquerda()
        {
            Conteudo.ComandoRealinharEsquerda.Execute(null);
        }
        #endregion
    }
}
