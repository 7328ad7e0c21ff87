/*
 * A Xamarin.Forms view that builds three menu-button models (application, GPS and piston) around a
 * view model passed to its constructor. Each model pairs a context menu, whose items run commands
 * taken from the view model, with a row of data tiles, a title and an embedded image resource
 * name. The constructor first stores the view model as both BindingContext and the Conteudo
 * bindable property. It then builds the modules, which read commands from Conteudo, and loads the
 * XAML last. The models therefore already hold values when the markup is loaded.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovas;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralConfiguracaoMarcadorDeCovas : ContentView
    {
        public ConteudoCentralConfiguracaoMarcadorDeCovas(ConteudoCentralConfiguracaoMarcadorDeCovasViewModel modeloApresentacao)
        {
            // Conteudo must be set before the Criar calls, because they read commands through it.
            // A null argument leaves Conteudo null, so the first Criar call throws a
            // NullReferenceException.
            BindingContext = Conteudo = modeloApresentacao;

            CriarModuloAplicativo();
            CriarModuloGps();
            CriarModuloMarcadorDeCovas();

            // InitializeComponent runs after the module properties are assigned. Those properties
            // raise no change notification, so values set later would not reach anything the XAML
            // already bound.
            InitializeComponent();
        }

        /// <summary>
        /// The property is registered under the name "Conteudo" rather than the field's name. It
        /// binds one-way by default, and each change runs OnModeloApresentacaoChanged.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty
            = BindableProperty.Create(
                "Conteudo",
                typeof(ConteudoCentralConfiguracaoMarcadorDeCovasViewModel),
                typeof(ConteudoCentralConfiguracaoMarcadorDeCovas),
                defaultValue: default(ConteudoCentralConfiguracaoMarcadorDeCovasViewModel),
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: OnModeloApresentacaoChanged);

        public ConteudoCentralConfiguracaoMarcadorDeCovasViewModel Conteudo
        {
            get => (ConteudoCentralConfiguracaoMarcadorDeCovasViewModel)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        /// <summary>
        /// Plain auto-properties with no change notification. CriarModuloAplicativo, CriarModuloGps
        /// and CriarModuloMarcadorDeCovas assign three of them during construction.
        /// </summary>
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoInformacaoDoAplicativo { get; set; }
        public ModeloApresentacaoBotaoInterativo ModeloBotaoInterativoControlador { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoInformacaoDoGps { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoRtk { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoRover { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoMarcadorDeCovas { get; set; }


        /// <summary>
        /// oldValue and newValue are compared as object references, so setting the same view model
        /// instance again raises no extra notification.
        /// </summary>
        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ConteudoCentralConfiguracaoMarcadorDeCovas telaConfig && oldValue != newValue)
            {
                telaConfig.OnPropertyChanged(nameof(Conteudo));
            }
        }


        /// <summary>
        /// Builds the application module: a context menu with one item bound to the
        /// device-information command, and one tile with no unit, the day icon and the text
        /// "Diurno".
        /// </summary>
        private void CriarModuloAplicativo()
        {
            ObservableCollection<IModeloApresentacaoItemMenu> menuInformacaoAplicativoItens = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                new ModeloApresentacaoItemMenu(Conteudo.ComandoInformacaoDoDispositivo, "Informação do Dispositivo")
            };

            ModeloApresentacaoMenuContexto menuInformacaoAplicativo = new ModeloApresentacaoMenuContexto(menuInformacaoAplicativoItens, "Aplicativo");

            ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu> botoesInformacaoAplicativo = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>
            {
                new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_dia.png"), "Diurno"),
            };

            ModeloApresentacaoInformacaoDoAplicativo = new ModeloApresentacaoBotaoInterativoMenu(botoesInformacaoAplicativo)
            {
                Titulo = "Aplicativo",
                Imagem = string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_vcom.png"),
                MenuContexto = menuInformacaoAplicativo
            };
        }


        /// <summary>
        /// Builds the GPS module: a context menu with GPS-configuration and information commands,
        /// and three tiles for speed, precision and satellites. The tile values are fixed literals
        /// here, and nothing in this class updates them.
        /// </summary>
        private void CriarModuloGps()
        {
            ObservableCollection<IModeloApresentacaoItemMenu> menuInformacaoGpsItens = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                new ModeloApresentacaoItemMenu(Conteudo.ComandoConfiguracaoGps, "Configuração do GPS"),
                new ModeloApresentacaoItemMenu(Conteudo.ComandoInformacaoGps, "Informação")
            };

            ModeloApresentacaoMenuContexto menuInformacaoGps = new ModeloApresentacaoMenuContexto(menuInformacaoGpsItens, "GPS");

            ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu> botoesInformacaoGps = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>
            {
                new ModeloApresentacaoDadoBotaoInterativoMenu("cm", string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_velocidade.png"), "3,54"),
                new ModeloApresentacaoDadoBotaoInterativoMenu("cm", string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_precisao.png"), "5,15"),
                new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_satelite.png"), "12")
            };

            ModeloApresentacaoInformacaoDoGps = new ModeloApresentacaoBotaoInterativoMenu(botoesInformacaoGps)
            {
                Titulo = "GPS",
                Imagem = string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_gps.png"),
                MenuContexto = menuInformacaoGps
            };
        }

        /// <summary>
        /// Builds the piston module: a context menu with one item bound to the piston-configuration
        /// command, and two unit-less tiles labelled "Ha" and "RPM".
        /// </summary>
        private void CriarModuloMarcadorDeCovas()
        {
            ObservableCollection<IModeloApresentacaoItemMenu> menuInformacaoCovasItens = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                new ModeloApresentacaoItemMenu(Conteudo.ComandoConfiguracaoPlantioDeMudasMarcadorDeCovas, "Configurar Pistão")
            };

            ModeloApresentacaoMenuContexto menuInformacaoCovas = new ModeloApresentacaoMenuContexto(menuInformacaoCovasItens, "Pistão");

            ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu> botoesInformacaoCovas = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>
            {
                new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_realdose.png"), "Ha"),
                new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_vector.png"), "RPM")
            };

            // The menu title "Pistão" matches the context menu header set on menuInformacaoCovas.
            // The image names the embedded piston icon.
            ModeloApresentacaoMarcadorDeCovas = new ModeloApresentacaoBotaoInterativoMenu(botoesInformacaoCovas)
            {
                Titulo = "Pistão",
                Imagem = string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_pistao.png"),
                MenuContexto = menuInformacaoCovas
            };
        }
    }
}
