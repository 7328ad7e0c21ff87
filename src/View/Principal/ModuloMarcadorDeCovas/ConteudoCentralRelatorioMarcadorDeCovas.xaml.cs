/*
 * Hosts a map-based report view whose buttons drive the embedded map component and a view-menu
 * state kept on the view model. The injected view model is stored through a bindable property, and
 * each button command wraps one private method. Zoom, centre and 2D/3D commands act directly on
 * MapaShapeMaquinaUiComponent. The two menu commands only flip the MenuVistaAbre and
 * MenuVistaFecha flags on Conteudo, so Conteudo must be set before either runs.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.XamarinForms.Maquina.Components;
using Solribex.Infraestrutura.Dependency;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovas;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralRelatorioMarcadorDeCovas : ContentView
    {
        /// <summary>
        /// Registered under the name Conteudo with a one-way default binding, so the Conteudo
        /// property reads and writes this slot.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create(nameof(Conteudo), typeof(ConteudoCentralRelatorioMarcadorDeCovasViewModel), typeof(ConteudoCentralRelatorioMarcadorDeCovas), null, BindingMode.OneWay, null, OnModeloApresentacaoChanged);
        public SynchronizedCommand BtnVistaGuide { get; set; }
        public SynchronizedCommand BtnFecharMenuVista { get; set; }
        public SynchronizedCommand BtnZoomIn { get; set; }
        public SynchronizedCommand BtnZoomOut { get; set; }
        public SynchronizedCommand BtnVistaAerea { get; set; }
        public SynchronizedCommand BtnPerspectivaDoisD { get; set; }
        public SynchronizedCommand BtnPerspectivaTresD { get; set; }
        public ModeloApresentacaoBotaoInterativo ModeloBotaoInterativoControlador { get; set; }
        public ConteudoCentralRelatorioMarcadorDeCovasViewModel Conteudo
        {
            get => (ConteudoCentralRelatorioMarcadorDeCovasViewModel)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        [Injectable]
        public ConteudoCentralRelatorioMarcadorDeCovas(ConteudoCentralRelatorioMarcadorDeCovasViewModel seletorRootConteudoRelatorioViewModel)
        {
            // Rejects a null view model up front, because both menu commands dereference Conteudo
            // without checking.
            Requires.NotNull(seletorRootConteudoRelatorioViewModel, nameof(seletorRootConteudoRelatorioViewModel));

            Conteudo = seletorRootConteudoRelatorioViewModel;

            // These command properties raise no change notification, so they are assigned before
            // InitializeComponent builds the XAML bindings that read them.
            BtnVistaGuide = new SynchronizedCommand(TaskBtnVistaGuide);
            BtnFecharMenuVista = new SynchronizedCommand(TaskBtnFecharMenuVista);
            BtnZoomIn = new SynchronizedCommand(ZoomIn);
            BtnZoomOut = new SynchronizedCommand(ZoomOut);
            BtnVistaAerea = new SynchronizedCommand(VistaAerea);
            BtnPerspectivaDoisD = new SynchronizedCommand(PerspectivaDoisD);
            BtnPerspectivaTresD = new SynchronizedCommand(PerspectivaTresD);

            InitializeComponent();
        }
        /// <summary>
        /// Leaves Conteudo and every command unset.
        /// </summary>
        public ConteudoCentralRelatorioMarcadorDeCovas() => InitializeComponent();
        static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Announces Conteudo only when a different reference is stored, so reassigning the
            // same view model raises nothing.
            if (bindable is ConteudoCentralRelatorioMarcadorDeCovas view && oldValue != newValue)
                view.OnPropertyChanged(nameof(Conteudo));
        }
        private void ZoomIn() => MapaShapeMaquinaUiComponent.ZoomIn();
        private void ZoomOut() => MapaShapeMaquinaUiComponent.ZoomOut();
        /// <summary>
        /// 2D turns off both navigation and perspective mode together. PerspectivaTresD turns both
        /// on.
        /// </summary>
        private void PerspectivaDoisD()
        {
            MapaShapeMaquinaUiComponent.NavigationMode = false;
            MapaShapeMaquinaUiComponent.PerspectiveMode = false;
        }
        private void PerspectivaTresD()
        {
            MapaShapeMaquinaUiComponent.NavigationMode = true;
            MapaShapeMaquinaUiComponent.PerspectiveMode = true;
        }
        private void VistaAerea() => MapaShapeMaquinaUiComponent.Centralize();

        private void TaskBtnVistaGuide()
        {
            // Acts only from the state Abre=true, Fecha=false, and moves it to Abre=false,
            // Fecha=true. Pressing again does nothing until TaskBtnFecharMenuVista restores the
            // first state.
            if (Conteudo.MenuVistaAbre && !Conteudo.MenuVistaFecha)
            {
                Conteudo.MenuVistaAbre = false;
                Conteudo.MenuVistaFecha = true;
            }
        }
        private void TaskBtnFecharMenuVista()
        {
            // The exact inverse of TaskBtnVistaGuide. Any other flag combination is left
            // unchanged.
            if (!Conteudo.MenuVistaAbre && Conteudo.MenuVistaFecha)
            {
                Conteudo.MenuVistaAbre = true;
                Conteudo.MenuVistaFecha = false;
            }
        }
    }
}
