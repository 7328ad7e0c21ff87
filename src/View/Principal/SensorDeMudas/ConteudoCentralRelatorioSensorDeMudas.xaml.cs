/*
 * A Xamarin.Forms view that holds a sensor report view model in the bindable property Conteudo and
 * exposes commands for the XAML to bind. The injected constructor stores the view model, then
 * builds the two menu commands, then loads the XAML. These commands flip the view model's
 * MenuVistaAbre and MenuVistaFecha flags between their two opposite states.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Infraestrutura.Dependency;
using Solribex.Validation;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudas;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudas 
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralRelatorioSensorDeMudas : ContentView 
    {
        public SynchronizedCommand BtnVistaGuide { get; set; }

        public SynchronizedCommand BtnFecharMenuVista { get; set; }

        public SynchronizedCommand BtnZoomIn { get; set; }

        public SynchronizedCommand BtnZoomOut { get; set; }

        public SynchronizedCommand BtnVistaAerea { get; set; }

        public SynchronizedCommand BtnPerspectivaDoisD { get; set; }

        public SynchronizedCommand BtnPerspectivaTresD { get; set; }

        public ModeloApresentacaoBotaoInterativo ModeloBotaoInterativoControlador 
		{
            get; 
			set;
        }

		/// <summary>
		/// Registered under the name "Conteudo" with no default value; every change goes through
		/// OnModeloApresentacaoChanged.
		/// </summary>
		public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create(
			nameof(Conteudo),
			typeof(Core.ViewModel.Principal.ModuloSensorDeMudas.ConteudoCentralRelatorioSensorDeMudasViewModel),
			typeof(ConteudoCentralRelatorioSensorDeMudas),
			null,	
			BindingMode.OneWay, 
			propertyChanged: OnModeloApresentacaoChanged);

        /// <summary>
        /// The view model and commands are set before InitializeComponent because the command
        /// properties raise no change notice, so XAML bindings read them only once.
        /// </summary>
        [Injectable]
        public ConteudoCentralRelatorioSensorDeMudas(
			Core.ViewModel.Principal.ModuloSensorDeMudas.ConteudoCentralRelatorioSensorDeMudasViewModel seletorRootConteudoRelatorioViewModel){
            Requires.NotNull(seletorRootConteudoRelatorioViewModel, nameof(seletorRootConteudoRelatorioViewModel));

            Conteudo = seletorRootConteudoRelatorioViewModel;
			
			BtnVistaGuide = new SynchronizedCommand(TaskBtnVistaGuide);
			BtnFecharMenuVista = new SynchronizedCommand(TaskBtnFecharMenuVista);

			InitializeComponent();
        }

        /// <summary>
        /// Takes no view model and builds no commands, so Conteudo stays null until something
        /// assigns it.
        /// </summary>
        public ConteudoCentralRelatorioSensorDeMudas(){
			InitializeComponent();
        }

        public Core.ViewModel.Principal.ModuloSensorDeMudas.ConteudoCentralRelatorioSensorDeMudasViewModel Conteudo
		{
            get {
				return (Core.ViewModel.Principal.ModuloSensorDeMudas.ConteudoCentralRelatorioSensorDeMudasViewModel)GetValue(ModeloApresentacaoProperty);
			}
            set
			{
				SetValue(ModeloApresentacaoProperty, value);
			}
		}
		
        static void OnModeloApresentacaoChanged(
				BindableObject bindable, 
				object oldValue, 
				object newValue)
		{
            if (!(bindable is ConteudoCentralRelatorioSensorDeMudas view))
                return;

            // Raising a notice for Conteudo makes bindings whose path starts at Conteudo read the
            // new view model.
            if (oldValue != newValue) {

                view.OnPropertyChanged(nameof(Conteudo));
            }
        }

		void TaskBtnVistaGuide()
        {
            // Acts only in the state Abre=true, Fecha=false, which becomes Abre=false, Fecha=true;
            // when both flags are equal, nothing changes.
            if (Conteudo.MenuVistaAbre && !Conteudo.MenuVistaFecha) {

                Conteudo.MenuVistaAbre = false;

                Conteudo.MenuVistaFecha = true;
            }
        }

        void TaskBtnFecharMenuVista()
        {
            // The reverse of TaskBtnVistaGuide: Abre=false, Fecha=true becomes Abre=true,
            // Fecha=false.
            if (!Conteudo.MenuVistaAbre && Conteudo.MenuVistaFecha) {

                Conteudo.MenuVistaAbre = true;

                Conteudo.MenuVistaFecha = false;
            }
        }
    }
}
