/*
 * Builds the configuration screen's central content of three menu buttons, for the app, the GPS
 * and the pistão. Each button has a context popup whose items run commands of the bound view
 * model. The constructor stores the view model as both BindingContext and Conteudo, then builds
 * all three modules before loading the XAML. Each module method fills its button's display model
 * and creates a MenuContexto popup anchored to a named button. The tap handlers rebuild that
 * module, raise a highlight flag, push the popup and then clear the flag.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using Rg.Plugins.Popup.Extensions;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasMarcadorDeCovasSimulado;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloMarcadorDeCovasSimulado;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ConteudoCentralConfiguracaoMarcadorDeCovasSimulado : ContentView
{
    /// <summary>
    /// Registered under the name "Conteudo", which is also the name the change callback announces.
    /// The default is null and binding is one-way, so nothing flows back to a source.
    /// </summary>
    public static readonly BindableProperty ModeloApresentacaoProperty =
        BindableProperty.Create("Conteudo", typeof(ConteudoCentralConfiguracaoMarcadorDeCovasSimuladoViewModel),
            typeof(ConteudoCentralConfiguracaoMarcadorDeCovasSimulado), null, BindingMode.OneWay, null,
            OnModeloApresentacaoChanged);

    /// <summary>
    /// One popup per module. Each is replaced on every call of its Criar method, so the handlers
    /// always push the newest instance.
    /// </summary>
    private MenuContexto menuContextoAplicativoMarcador;
    private MenuContexto menuContextoGpsMarcador;
    private MenuContexto menuContextoMarcador;

    /// <summary>
    /// Conteudo must be assigned before CriarModulosDeTela, since every module reads its menu
    /// commands from it. The modules are built before InitializeComponent, so their display
    /// properties are already set when the XAML is loaded.
    /// </summary>
    public ConteudoCentralConfiguracaoMarcadorDeCovasSimulado(
        ConteudoCentralConfiguracaoMarcadorDeCovasSimuladoViewModel modeloApresentacao)
    {
        BindingContext = Conteudo = modeloApresentacao;

        CriarModulosDeTela();

        InitializeComponent();
    }

    /// <summary>
    /// Typed wrapper over ModeloApresentacaoProperty. Setting it runs OnModeloApresentacaoChanged
    /// but does not change BindingContext, which the constructor sets separately.
    /// </summary>
    public ConteudoCentralConfiguracaoMarcadorDeCovasSimuladoViewModel Conteudo
    {
        get => (ConteudoCentralConfiguracaoMarcadorDeCovasSimuladoViewModel)GetValue(ModeloApresentacaoProperty);
        set => SetValue(ModeloApresentacaoProperty, value);
    }

    /// <summary>
    /// Plain properties with no change notification of their own. The tap handlers raise
    /// PropertyChanged by name after each change, so bound converters see the highlight turn on and
    /// off. BoolConverterColorMotor is the flag for the pistão button.
    /// </summary>
    public bool BoolConverterColorAplicativo { get; set; }
    public bool BoolConverterColorGPS { get; set; }
    public bool BoolConverterColorMotor { get; set; }

    public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoInformacaoDoAplicativo { get; set; }
    public ModeloApresentacaoBotaoInterativo ModeloBotaoInterativoControlador { get; set; }

    public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoInformacaoDoGps { get; set; }
    public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoRtk { get; set; }
    public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoRover { get; set; }

    public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoMarcadorDeCovas { get; set; }
    public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoGuia { get; set; }

    /// <summary>
    /// Raises PropertyChanged for Conteudo only when the reference actually changes, so assigning
    /// the same view model again is silent.
    /// </summary>
    private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is ConteudoCentralConfiguracaoMarcadorDeCovasSimulado view)
            if (oldValue != newValue)
                view.OnPropertyChanged("Conteudo");
    }

    /// <summary>
    /// Builds the app module: a one-item menu that runs ComandoInformacaoDoDispositivo, a button
    /// showing a single data entry with no unit, and the popup for btnAppMarcador.
    /// </summary>
    private void CriarModuloAplicativo()
    {
        // informações do Aplicativo
        var listItensMenuAplicativoMarcador = new ObservableCollection<IModeloApresentacaoItemMenu>();
        listItensMenuAplicativoMarcador.Add(new ModeloApresentacaoItemMenu(Conteudo.ComandoInformacaoDoDispositivo,
            "Informação do Dispositivo"));

        var listMenuAplicativo =
            new ModeloApresentacaoMenuContexto(listItensMenuAplicativoMarcador, "Aplicativo");

        var listItensDadosBotaoInterativoAplicativo =
            new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();

        // Each data entry takes a unit, an embedded-resource image path and a value. string.Format
        // with no placeholders returns the path unchanged.
        listItensDadosBotaoInterativoAplicativo.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty,
            string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_dia.png"),
            "Diurno"));

        ModeloApresentacaoInformacaoDoAplicativo = new ModeloApresentacaoBotaoInterativoMenu(
            listItensDadosBotaoInterativoAplicativo);

        ModeloApresentacaoInformacaoDoAplicativo.Titulo = "Aplicativo";

        ModeloApresentacaoInformacaoDoAplicativo.Imagem =
            string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_vcom.png");

        ModeloApresentacaoInformacaoDoAplicativo.MenuContexto = listMenuAplicativo;

        // The popup reuses the ModeloApresentacaoMenuContexto that was assigned to the button
        // model, so both share one item list.
        menuContextoAplicativoMarcador = new MenuContexto(listMenuAplicativo, btnAppMarcador,
            PosicaoMenuContexto.AbaixoDoMeioDaDireita);
        menuContextoAplicativoMarcador.AlinhamentoTitulo = AlinhamentoTexto.Centro;
        menuContextoAplicativoMarcador.TamanhoFonteTitulo = 24;
        menuContextoAplicativoMarcador.TamanhoFonteItem = 28;
        menuContextoAplicativoMarcador.LarguraBorda = 1;
        menuContextoAplicativoMarcador.RaioBorda = 8;
        menuContextoAplicativoMarcador.CorBorda = Color.FromHex("#323232");
        menuContextoAplicativoMarcador.CorFundoTitulo = Color.FromHex("#323232");
        // Thickness takes left, top, right and bottom, giving 100 on each horizontal side and 50
        // above and below.
        menuContextoAplicativoMarcador.MargemDosItens = new Thickness(100, 50, 100, 50);
        menuContextoAplicativoMarcador.MargemDoTitulo = new Thickness(100, 50, 100, 50);

        OnPropertyChanged("CriarModuloAplicativo");
    }

    /// <summary>
    /// Follows the same steps as the app module, with a two-item menu (configuration, then
    /// information) and three data entries. The popup is anchored to btnAppGpsMarcador.
    /// </summary>
    private void CriarModuloGps()
    {
        // informações do GPS
        var listMenuGps = new ObservableCollection<IModeloApresentacaoItemMenu>();

        listMenuGps.Add(new ModeloApresentacaoItemMenu(Conteudo.ComandoConfiguracaoGps, "Configuração do GPS"));
        listMenuGps.Add(new ModeloApresentacaoItemMenu(Conteudo.ComandoInformacaoGps, "Informação"));

        var listMenuGPS = new ModeloApresentacaoMenuContexto(listMenuGps, "GPS");

        var listItensDadosBotaoInterativoGPS = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();

        // The values shown are fixed strings set here, not read from the view model, so they stay
        // the same each time the module is rebuilt.
        listItensDadosBotaoInterativoGPS.Add(new ModeloApresentacaoDadoBotaoInterativoMenu("cm",
            string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_velocidade.png"), "3,54"));

        listItensDadosBotaoInterativoGPS.Add(new ModeloApresentacaoDadoBotaoInterativoMenu("cm",
            string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_precisao.png"), "5,15"));

        listItensDadosBotaoInterativoGPS.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty,
            string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_satelite.png"), "12"));

        ModeloApresentacaoInformacaoDoGps = new ModeloApresentacaoBotaoInterativoMenu(
            listItensDadosBotaoInterativoGPS);

        ModeloApresentacaoInformacaoDoGps.Titulo = "GPS";

        ModeloApresentacaoInformacaoDoGps.Imagem =
            string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_gps.png");

        ModeloApresentacaoInformacaoDoGps.MenuContexto = listMenuGPS;

        menuContextoGpsMarcador = new MenuContexto(listMenuGPS, btnAppGpsMarcador,
            PosicaoMenuContexto.AbaixoDoMeioDaDireita);
        menuContextoGpsMarcador.AlinhamentoTitulo = AlinhamentoTexto.Centro;
        menuContextoGpsMarcador.TamanhoFonteTitulo = 24;
        menuContextoGpsMarcador.TamanhoFonteItem = 28;
        menuContextoGpsMarcador.LarguraBorda = 1;
        menuContextoGpsMarcador.RaioBorda = 8;
        menuContextoGpsMarcador.CorBorda = Color.FromHex("#323232");
        menuContextoGpsMarcador.CorFundoTitulo = Color.FromHex("#323232");
        menuContextoGpsMarcador.MargemDosItens = new Thickness(100, 50, 100, 50);
        menuContextoGpsMarcador.MargemDoTitulo = new Thickness(100, 50, 100, 50);
        OnPropertyChanged("CriarModuloGps");
    }

    /// <summary>
    /// Builds the pistão module: a menu with the basic and then the advanced configuration
    /// commands, two data entries labelled "Ha" and "RPM" with no unit, and the popup for
    /// btnAppMarcadorCovas.
    /// </summary>
    private void CriarModuloMarcadorDeCovas()
    {
        // informações do Marcador de Covas
        var listItensMenuMarcadorCovas = new ObservableCollection<IModeloApresentacaoItemMenu>();
        listItensMenuMarcadorCovas.Add(new ModeloApresentacaoItemMenu(
            Conteudo.ComandoConfiguracaoPlantioDeMudasMarcadorDeCovas, "Configurar Pistão"));
        listItensMenuMarcadorCovas.Add(new ModeloApresentacaoItemMenu(
            Conteudo.ComandoConfiguracaoAvancadaPlantioDeMudasMarcadorDeCovas, "Configurações Avançadas"));

        var listMenuMarcador =
            new ModeloApresentacaoMenuContexto(listItensMenuMarcadorCovas, "Pistão");

        var listItensDadosBotaoInterativoMarcadorCovas =
            new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();

        listItensDadosBotaoInterativoMarcadorCovas.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty,
            string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_realdose.png"), "Ha"));

        listItensDadosBotaoInterativoMarcadorCovas.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty,
            string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_vector.png"), "RPM"));

        ModeloApresentacaoMarcadorDeCovas = new ModeloApresentacaoBotaoInterativoMenu(
            listItensDadosBotaoInterativoMarcadorCovas);

        ModeloApresentacaoMarcadorDeCovas.Titulo = "Pistão";

        ModeloApresentacaoMarcadorDeCovas.Imagem =
            string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_pistao.png");

        ModeloApresentacaoMarcadorDeCovas.MenuContexto = listMenuMarcador;

        menuContextoMarcador = new MenuContexto(listMenuMarcador, btnAppMarcadorCovas,
            PosicaoMenuContexto.AbaixoDoMeioDaDireita);
        // Styling matches the other two popups value for value. A change meant for all three must
        // be made in each method.
        menuContextoMarcador.AlinhamentoTitulo = AlinhamentoTexto.Centro;
        menuContextoMarcador.TamanhoFonteTitulo = 24;
        menuContextoMarcador.TamanhoFonteItem = 28;
        menuContextoMarcador.LarguraBorda = 1;
        menuContextoMarcador.RaioBorda = 8;
        menuContextoMarcador.CorBorda = Color.FromHex("#323232");
        menuContextoMarcador.CorFundoTitulo = Color.FromHex("#323232");
        menuContextoMarcador.MargemDosItens = new Thickness(100, 50, 100, 50);
        menuContextoMarcador.MargemDoTitulo = new Thickness(100, 50, 100, 50);

        OnPropertyChanged("CriarModuloMarcadorDeCovas");
    }

    /// <summary>
    /// Fixed order: app, GPS, pistão. Each call replaces that module's button model and popup.
    /// </summary>
    private void CriarModulosDeTela()
    {
        CriarModuloAplicativo();
        CriarModuloGps();
        CriarModuloMarcadorDeCovas();
    }

    /// <summary>
    /// Handler for the app button. It raises the highlight flag and rebuilds the module so the
    /// popup starts from fresh models. It then pushes the popup with Rg.Plugins.Popup and clears
    /// the flag once the awaited push completes.
    /// </summary>
    private async void AbrirPopUpAplicativo(object sender, EventArgs e)
    {
        BoolConverterColorAplicativo = true;
        OnPropertyChanged("BoolConverterColorAplicativo");

        // Rebuilding here also replaces ModeloApresentacaoInformacaoDoAplicativo, so any state
        // left on the previous instance is discarded.
        CriarModuloAplicativo();

        await Navigation.PushPopupAsync(menuContextoAplicativoMarcador);

        BoolConverterColorAplicativo = false;
        OnPropertyChanged("BoolConverterColorAplicativo");
    }

    /// <summary>
    /// Runs the same sequence as AbrirPopUpAplicativo for the GPS button, using
    /// BoolConverterColorGPS and menuContextoGpsMarcador.
    /// </summary>
    private async void AbrirPopUpGpsSensor(object sender, EventArgs e)
    {
        BoolConverterColorGPS = true;
        OnPropertyChanged("BoolConverterColorGPS");

        CriarModuloGps();

        await Navigation.PushPopupAsync(menuContextoGpsMarcador);

        BoolConverterColorGPS = false;
        OnPropertyChanged("BoolConverterColorGPS");
    }

    /// <summary>
    /// Runs the same sequence for the pistão button, using BoolConverterColorMotor and
    /// menuContextoMarcador.
    /// </summary>
    private async void AbrirPopUpMarcador(object sender, EventArgs e)

    {
        BoolConverterColorMotor = true;
        OnPropertyChanged("BoolConverterColorMotor");

        CriarModuloMarcadorDeCovas();

        await Navigation.PushPopupAsync(menuContextoMarcador);

        // The flag is cleared only after the await resumes. If the push throws, the reset lines
        // are skipped and the flag stays true.
        BoolConverterColorMotor = false;
        OnPropertyChanged("BoolConverterColorMotor");
    }
}
