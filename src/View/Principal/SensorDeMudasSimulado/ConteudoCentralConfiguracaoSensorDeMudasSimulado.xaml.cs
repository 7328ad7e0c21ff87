/*
 * Builds a configuration panel with three buttons, each opening a centered popup context menu
 * whose items run commands taken from the view model passed in. The constructor stores that view
 * model as both the binding context and the Conteudo bindable property, then calls
 * CriarModulosDeTela, which runs the application, GPS and sensor builders in turn. Each builder
 * fills a list of menu items, creates a ModeloApresentacaoBotaoInterativoMenu with a title, an
 * icon resource and info entries, and creates a MenuContexto anchored to its button. Each click
 * handler sets its own color flag, rebuilds its module so the popup gets fresh objects, pushes the
 * popup with Rg.Plugins.Popup, and then clears the flag.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudasSimulado;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PropertyChanged;
using Rg.Plugins.Popup.Extensions;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudasSimulado
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [AddINotifyPropertyChangedInterface]
    public partial class ConteudoCentralConfiguracaoSensorDeMudasSimulado : ContentView
    {
        /// <summary>
        /// The view model must not be null, because the module builders read its command properties
        /// directly and would throw when the first menu is built.
        /// </summary>
        public ConteudoCentralConfiguracaoSensorDeMudasSimulado(ConteudoCentralConfiguracaoSensorDeMudasSimuladoViewModel modeloApresentacao)
        {
            // Conteudo has to be set before CriarModulosDeTela, because every builder reads
            // Conteudo's commands; the same object also becomes the BindingContext for the markup
            // bindings.
            BindingContext = Conteudo = modeloApresentacao;
            // The click handlers rebuild each module before showing it, so the menus actually
            // displayed are the ones built at click time, after InitializeComponent has run.
            CriarModulosDeTela();
            InitializeComponent();
        }

        /// <summary>
        /// Registered under the name "Conteudo", matching the CLR property below rather than this
        /// field's name; it is two-way by default, and changes go through
        /// OnModeloApresentacaoChanged.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
            BindableProperty.Create("Conteudo", typeof(ConteudoCentralConfiguracaoSensorDeMudasSimuladoViewModel),
                typeof(ConteudoCentralConfiguracaoSensorDeMudasSimulado), defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnModeloApresentacaoChanged);

        /// <summary>
        /// Reads and writes go through the bindable property store, so an assignment from code and
        /// an update from a binding both reach the change callback.
        /// </summary>
        public ConteudoCentralConfiguracaoSensorDeMudasSimuladoViewModel Conteudo
        {
            get => (ConteudoCentralConfiguracaoSensorDeMudasSimuladoViewModel) GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        /// <summary>
        /// Set to true while the matching popup is being pushed and back to false afterwards; each
        /// handler raises the change notification explicitly by name.
        /// </summary>
        public bool BoolConverterColorAplicativo { get; set; }
        public bool BoolConverterColorGPS { get; set; }
        public bool BoolConverterColorMotor { get; set; }

        /// <summary>
        /// Each builder replaces its model with a new instance on every call, so bindings see a new
        /// object after each popup opens.
        /// </summary>
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoInformacaoDoAplicativo { get; set; }
        public ModeloApresentacaoBotaoInterativo ModeloBotaoInterativoControlador { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoInformacaoDoGps { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoRtk { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoRover { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoAplicativoMenu { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoSensorDeMudasSimulado { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoGuiaSensor { get; set; }
        
        /// <summary>
        /// Raises a notification for "Conteudo" so bindings on this view refresh; the comparison is
        /// by reference, so assigning the same view model instance again raises nothing.
        /// </summary>
        static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = bindable as ConteudoCentralConfiguracaoSensorDeMudasSimulado;
            if (view != null && oldValue != newValue)
            {
                view.OnPropertyChanged("Conteudo");
            }
        }

        /// <summary>
        /// Popup pages created by the builders and pushed by the click handlers; each field is
        /// replaced on every rebuild.
        /// </summary>
        MenuContexto menuContextoAplicativo;
        MenuContexto menuContextoGps;
        MenuContexto menuContextoSensorMudas;

        #region Métodos

        /// <summary>
        /// Builds the application module: a one-item context menu that runs
        /// ComandoInformacaoDoDispositivo, plus an info button showing a single day-mode entry.
        /// </summary>
        void CriarModuloAplicativo()
        {
            // The two string pieces join into the label "Informação do Dispositivo".
            var menuAplicativo = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                new ModeloApresentacaoItemMenu(Conteudo.ComandoInformacaoDoDispositivo,
                    "Informação" +
                    " do Dispositivo",
                    "")
            };
            IModeloApresentacaoMenuContexto modeloMenuContextoAplicativo =
                new ModeloApresentacaoMenuContexto(menuAplicativo, "Aplicativo", "");


            // string.Format with a format string that has no placeholders returns it unchanged, so
            // the icon argument is simply the embedded resource path.
            var menuInformacaoAplicativo = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
            menuInformacaoAplicativo.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty,
                string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_dia.png"),
                "Diurno"));

            ModeloApresentacaoInformacaoDoAplicativo = new ModeloApresentacaoBotaoInterativoMenu
                (menuInformacaoAplicativo);
            ModeloApresentacaoInformacaoDoAplicativo.Titulo = "Aplicativo";
            ModeloApresentacaoInformacaoDoAplicativo.Imagem =
                string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_vcom.png");

            // Anchored to btnAplicativo and centered; the style block (24 and 28 point fonts,
            // border width 1 with radius 8, margins of 100 by 50) is the same in all three
            // builders.
            menuContextoAplicativo = new MenuContexto(modeloMenuContextoAplicativo, btnAplicativo,
                PosicaoMenuContexto.Centro)
            {

                AlinhamentoTitulo = AlinhamentoTexto.Centro,
                TamanhoFonteTitulo = 24,
                TamanhoFonteItem = 28,
                LarguraBorda = 1f,
                RaioBorda = 8f,
                CorBorda = Color.FromHex("#323232"),
                CorFundoTitulo = Color.FromHex("#323232"),
                MargemDosItens = new Thickness(100, 50, 100, 50),
                MargemDoTitulo = new Thickness(100, 50, 100, 50)
            };

            // Called with no argument, BindableObject.OnPropertyChanged takes the caller's name
            // through CallerMemberName, so the notification carries the name
            // CriarModuloAplicativo.
            OnPropertyChanged();
        }
        /// <summary>
        /// Builds the GPS module: a two-item menu for GPS configuration and GPS information, and an
        /// info button with three fixed readings.
        /// </summary>
        void CriarModuloGps()
        {
            var menuGps = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                new ModeloApresentacaoItemMenu(Conteudo.ComandoConfiguracaoGps, "Configuração do GPS",
                    ""),
                new ModeloApresentacaoItemMenu(Conteudo.ComandoInformacaoGps, "Informação",
                    "")
            };
            IModeloApresentacaoMenuContexto modeloMenuContextoGps =
                new ModeloApresentacaoMenuContexto(menuGps, "GPS", "");

            // The readings are literal strings, not values from the view model: "3,54" and "5,15"
            // with unit "cm" and the speed and precision icons, and "12" with the satellite icon
            // and no unit.
            var menuInformacaoGps = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
            menuInformacaoGps.Add(new ModeloApresentacaoDadoBotaoInterativoMenu("cm",
                string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_velocidade.png"),
                "3,54"));
            menuInformacaoGps.Add(new ModeloApresentacaoDadoBotaoInterativoMenu("cm", string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_precisao.png"),
                "5,15"));
            menuInformacaoGps.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty,
                string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_satelite.png"), "12"));
            
            ModeloApresentacaoInformacaoDoGps = new ModeloApresentacaoBotaoInterativoMenu(menuInformacaoGps);
            ModeloApresentacaoInformacaoDoGps.Titulo = "GPS";
            ModeloApresentacaoInformacaoDoGps.Imagem =
                string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_gps.png");

            // Same style as the application menu, anchored to btnGpsSensor.
            menuContextoGps = new MenuContexto(modeloMenuContextoGps, btnGpsSensor, PosicaoMenuContexto.Centro)
            {

                AlinhamentoTitulo = AlinhamentoTexto.Centro,
                TamanhoFonteTitulo = 24,
                TamanhoFonteItem = 28,
                LarguraBorda = 1f,
                RaioBorda = 8f,
                CorBorda = Color.FromHex("#323232"),
                CorFundoTitulo = Color.FromHex("#323232"),
                MargemDosItens = new Thickness(100, 50, 100, 50),
                MargemDoTitulo = new Thickness(100, 50, 100, 50)
            };

            OnPropertyChanged();
        }
        /// <summary>
        /// Builds the sensor module: two configuration items and an info button with an empty list
        /// of entries.
        /// </summary>
        void CriarModuloSensorDeMudasSimulado()
        {
            // Each inner brace pair is one collection initializer element, so this calls Add
            // twice: first the basic sensor configuration, then the advanced configuration.
            var menuSensorMudas = new ObservableCollection<IModeloApresentacaoItemMenu>
             {
                 {
                     new ModeloApresentacaoItemMenu(
                         Conteudo.ComandoConfiguracaoPlantioDeMudasSensorDeMudas,
                         "Configurar Sensor de Covas", "")
                 },
                 {
                     new ModeloApresentacaoItemMenu(
                         Conteudo.ComandoConfiguracaoAvancadaPlantioDeMudasSensorDeMudas,
                         "Configurações Avançadas", "")
                 }
             };
            // The title "Sensor " keeps its trailing space here and in the button title below.
            IModeloApresentacaoMenuContexto modeloMenuContextoSensor = new ModeloApresentacaoMenuContexto(
                menuSensorMudas, "Sensor ", "");

            // Left empty, so the sensor button shows only its title and image.
            var menuInformacaoSensor = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
            ModeloApresentacaoSensorDeMudasSimulado = new ModeloApresentacaoBotaoInterativoMenu(menuInformacaoSensor);
            ModeloApresentacaoSensorDeMudasSimulado.Titulo = "Sensor ";
            ModeloApresentacaoSensorDeMudasSimulado.Imagem = string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_sensor_muda.png");


            menuContextoSensorMudas = new MenuContexto(modeloMenuContextoSensor, btnSensorMudas,
                PosicaoMenuContexto.Centro)
            {

                AlinhamentoTitulo = AlinhamentoTexto.Centro,
                TamanhoFonteTitulo = 24,
                TamanhoFonteItem = 28,
                LarguraBorda = 1f,
                RaioBorda = 8f,
                CorBorda = Color.FromHex("#323232"),
                CorFundoTitulo = Color.FromHex("#323232"),
                MargemDosItens = new Thickness(100, 50, 100, 50),
                MargemDoTitulo = new Thickness(100, 50, 100, 50)
            };

            OnPropertyChanged();
        }
        
        /// <summary>
        /// Builds the application module, then GPS, then sensor; none of them reads another's
        /// results, but all of them need Conteudo to be set.
        /// </summary>
        void CriarModulosDeTela()
        {
            CriarModuloAplicativo();
            CriarModuloGps();
            CriarModuloSensorDeMudasSimulado();
        }

        #endregion

        #region Manipuladores de eventos

        /// <summary>
        /// Handler for the application button; because it is async void, control returns to the
        /// caller at the first await.
        /// </summary>
        async void AbrirPopUpAplicativo(object sender, EventArgs e)
        {
            BoolConverterColorAplicativo = true;
            OnPropertyChanged("BoolConverterColorAplicativo");
            CriarModuloAplicativo();
            // The popup is built just before the push, so it uses the current command objects from
            // Conteudo and the current button field.
            await Navigation.PushPopupAsync(menuContextoAplicativo);
            // Runs once the awaited push completes, returning the flag to false.
            BoolConverterColorAplicativo = false;
            OnPropertyChanged("BoolConverterColorAplicativo");
        }

        /// <summary>
        /// Same sequence for the GPS button, using BoolConverterColorGPS.
        /// </summary>
        async void AbrirPopUpGpsSensor(object sender, EventArgs e)
        {
            BoolConverterColorGPS = true;
            OnPropertyChanged("BoolConverterColorGPS");
            CriarModuloGps();
            await Navigation.PushPopupAsync(menuContextoGps);
            BoolConverterColorGPS = false;
            OnPropertyChanged("BoolConverterColorGPS");
        }
        
        /// <summary>
        /// Same sequence for the sensor button, whose flag is BoolConverterColorMotor.
        /// </summary>
        async void AbrirPopUpSensor(object sender, EventArgs e)
        {
            BoolConverterColorMotor = true;
            OnPropertyChanged("BoolConverterColorMotor");
            CriarModuloSensorDeMudasSimulado();
            await Navigation.PushPopupAsync(menuContextoSensorMudas);
            BoolConverterColorMotor = false;
            OnPropertyChanged("BoolConverterColorMotor");
        }

        #endregion
    }
}
