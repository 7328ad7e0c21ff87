/*
 * Builds the central configuration view. The constructor stores the given view model as both the
 * `Conteudo` bindable property and the binding context, then builds three interactive menu-button
 * models (application, GPS, piston) before the XAML loads. Each builder wraps view-model commands
 * in context-menu items and pairs them with display entries (value, embedded icon path, caption).
 * It then assigns the result to a public property the XAML can bind to. The builders read
 * `Conteudo`, so it must be set first, and they must finish before `InitializeComponent` because
 * these auto-properties raise no change notification.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal;
using Solribex.Presentation.View.Components.Application;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralConfiguracaoGeo : ContentView
    {
        /// <summary>
        /// Registered under the name "Conteudo" even though the field is named
        /// `ModeloApresentacaoProperty`. The `Conteudo` wrapper reads and writes through this
        /// field, and its change callback re-raises "Conteudo". The default is null and the binding
        /// mode is one-way.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
          BindableProperty.Create(
              propertyName: "Conteudo",
              returnType: typeof(ConteudoCentralConfiguracaoGeoViewModel),
              declaringType: typeof(ConteudoCentralConfiguracaoGeo),
              defaultValue: null,
              defaultBindingMode: BindingMode.OneWay,
              propertyChanged: OnModeloApresentacaoChanged);

        public ConteudoCentralConfiguracaoGeoViewModel Conteudo
        {
            // The cast succeeds on null, so `Conteudo` returns null until a view model is set.
            get => (ConteudoCentralConfiguracaoGeoViewModel)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        /// <summary>
        /// Three of these properties (application, GPS and piston) are assigned once in the
        /// constructor through the `Criar*` methods. They are plain auto-properties, so replacing
        /// one later will not refresh bindings already created from the XAML.
        /// </summary>
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoInformacaoDoAplicativo { get; set; }
        public Solribex.Presentation.View.Components.ModeloApresentacaoBotaoInterativo ModeloBotaoInterativoControlador { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoInformacaoDoGps { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoRtk { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoRover { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoMarcadorDeCovas { get; set; }

        public ConteudoCentralConfiguracaoGeo(ConteudoCentralConfiguracaoGeoViewModel modeloApresentacao)
        {
            // Must run before the builders, because each one dereferences `Conteudo` to fetch
            // commands; a null argument throws a `NullReferenceException` in
            // `CriarModuloAplicativo`. Setting `BindingContext` makes XAML bindings resolve
            // against the view model.
            BindingContext = Conteudo = modeloApresentacao;
            CriarModuloAplicativo();
            CriarModuloGps();
            CriarModuloMarcadorDeCovas();
            // Runs last so that bindings created while the XAML loads find the menu-button
            // properties already populated.
            InitializeComponent();
        }

        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The comparison is by reference on the boxed objects. When a different view model is
            // assigned, listeners bound to `Conteudo` are told to re-read it.
            if (bindable is ConteudoCentralConfiguracaoGeo tela && oldValue != newValue)
            {
                tela.OnPropertyChanged("Conteudo");
            }
        }

        private void CriarModuloAplicativo()
        {
            // A single context-menu entry that invokes the view model's device-information command
            // when clicked.
            var listaSubItensAplicativo = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                new ModeloApresentacaoItemMenu(
                    comandoClick: Conteudo.ComandoInformacaoDoDispositivo,
                    titulo: "Informação do Dispositivo")
            };

            var menuContextoAplicativo = new ModeloApresentacaoMenuContexto(listaItens: listaSubItensAplicativo, titulo: "Aplicativo");

            // `string.Format` with no placeholders returns the format text unchanged, so the image
            // value is the embedded-resource path as written. The entry shows no value, only the
            // day icon and the caption "Diurno".
            var listaDadosParaBotaoAplicativo = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>
            {
                new ModeloApresentacaoDadoBotaoInterativoMenu(
                    valor: string.Empty,
                    imagem: string.Format(provider: CultureInfo.CurrentCulture,
                        format: "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_dia.png"),
                    legenda: "Diurno")
            };

            // The data list is passed at construction; the title, header image and context menu
            // are set on the instance afterwards.
            ModeloApresentacaoInformacaoDoAplicativo = new ModeloApresentacaoBotaoInterativoMenu(listaDadosDoBotaoInterativoMenu: listaDadosParaBotaoAplicativo);
            ModeloApresentacaoInformacaoDoAplicativo.Titulo = "Aplicativo";
            ModeloApresentacaoInformacaoDoAplicativo.Imagem = string.Format(provider: CultureInfo.CurrentCulture,
                        format: "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_vcom.png");
            ModeloApresentacaoInformacaoDoAplicativo.MenuContexto = menuContextoAplicativo;
        }

        private void CriarModuloGps()
        {
            // Two menu entries: the first opens GPS configuration and the second opens GPS
            // information, each through its own view-model command.
            var listaSubItensGps = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                new ModeloApresentacaoItemMenu(
                    comandoClick: Conteudo.ComandoConfiguracaoGps,
                    titulo:"Configuração do GPS"),
                new ModeloApresentacaoItemMenu(comandoClick: Conteudo.ComandoInformacaoGps, titulo: "Informação")
            };

            var menuContextoGps = new ModeloApresentacaoMenuContexto(listaItens: listaSubItensGps, titulo: "GPS");

            // Three display entries (speed, precision, satellites) whose captions "3,54", "5,15"
            // and "12" are fixed literals in this method. Nothing here updates them from live GPS
            // readings.
            var listaDadosParaBotaoGps = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>
            {
                new ModeloApresentacaoDadoBotaoInterativoMenu(
                    valor: "cm",
                    imagem: string.Format(provider: CultureInfo.CurrentCulture,
                        format: "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_velocidade.png"),
                    legenda: "3,54"),
                new ModeloApresentacaoDadoBotaoInterativoMenu(
                    valor: "cm",
                    imagem: string.Format(provider: CultureInfo.CurrentCulture,
                        format: "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_precisao.png"),
                    legenda: "5,15"),
                new ModeloApresentacaoDadoBotaoInterativoMenu(
                    valor: string.Empty,
                    imagem: string.Format(provider: CultureInfo.CurrentCulture,
                        format: "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_satelite.png"),
                    legenda: "12")
            };

            // Assembled in the same order as the application button: data list first, then the
            // title, the `img_gps` header icon and the two-item menu.
            ModeloApresentacaoInformacaoDoGps = new ModeloApresentacaoBotaoInterativoMenu(listaDadosDoBotaoInterativoMenu: listaDadosParaBotaoGps);
            ModeloApresentacaoInformacaoDoGps.Titulo = "GPS";
            ModeloApresentacaoInformacaoDoGps.Imagem = string.Format(provider: CultureInfo.CurrentCulture,
                        format: "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_gps.png");
            ModeloApresentacaoInformacaoDoGps.MenuContexto = menuContextoGps;
        }

        private void CriarModuloMarcadorDeCovas()
        {
            // The single "Configurar Pistão" entry is wired to the view model's
            // `ComandoConfiguracaoDoPlantioDeMudas`.
            var listaSubItensMarcador = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                new ModeloApresentacaoItemMenu(
                    comandoClick: Conteudo.ComandoConfiguracaoDoPlantioDeMudas,
                    titulo: "Configurar Pistão")
            };

            var menuContextoMarcadorDeCovas = new ModeloApresentacaoMenuContexto(listaItens: listaSubItensMarcador, titulo: "Pistão");

            // Both entries have an empty value, so only the icon and the unit caption ("Kg/Ha",
            // "RPM") are supplied here.
            var listaDadosParaBotaoMarcadorDeCovas = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>
            {
                new ModeloApresentacaoDadoBotaoInterativoMenu(
                    valor: string.Empty,
                    imagem: string.Format(provider: CultureInfo.CurrentCulture,
                        format: "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_realdose.png"),
                    legenda: "Kg/Ha"),
                new ModeloApresentacaoDadoBotaoInterativoMenu(
                    valor: string.Empty,
                    imagem: string.Format(provider: CultureInfo.CurrentCulture,
                        format: "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_vector.png"),
                    legenda: "RPM")
            };

            // Follows the same assembly order as the other buttons, with the title "Pistão" and
            // the `img_pistao` header image.
            ModeloApresentacaoMarcadorDeCovas = new ModeloApresentacaoBotaoInterativoMenu(listaDadosDoBotaoInterativoMenu: listaDadosParaBotaoMarcadorDeCovas);
            ModeloApresentacaoMarcadorDeCovas.Titulo = "Pistão";
            ModeloApresentacaoMarcadorDeCovas.Imagem = string.Format(provider: CultureInfo.CurrentCulture,
                        format: "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_pistao.png");
            ModeloApresentacaoMarcadorDeCovas.MenuContexto = menuContextoMarcadorDeCovas;
        }
    }
}
