/*
 * Hosts a view model and builds five interactive menu-button models for the panel: Aplicativo,
 * GPS, RTK, Rover and Pistão. The constructor stores the view model first, then runs the five
 * builder methods, and only then loads the XAML. Each builder pairs a context menu of command
 * items with a collection of data entries. The data entries hold fixed strings for unit, image
 * path and displayed text, and nothing in this class changes them later. Only the Aplicativo and
 * GPS menus carry commands, and those commands are read from the view model.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudasNenhum;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.ModuloPlantioDeMudasNenhum
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralConfiguracaoPlantioDeMudasNenhum : ContentView
    {
        /// <summary>
        /// Registered under the name "Conteudo", not under this field's name. Bindings and change
        /// notifications refer to the property by that name. The callback is what turns a replaced
        /// view model into a property-changed notification on the view.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create(
            propertyName: "Conteudo",
            returnType: typeof(ConteudoCentralConfiguracaoPlantioDeMudasNenhumViewModel),
            declaringType: typeof(ConteudoCentralConfiguracaoPlantioDeMudasNenhum),
            defaultValue: default(ConteudoCentralConfiguracaoPlantioDeMudasNenhumViewModel),
            propertyChanged: OnModeloApresentacaoChanged);

        public ConteudoCentralConfiguracaoPlantioDeMudasNenhum(ConteudoCentralConfiguracaoPlantioDeMudasNenhumViewModel modeloApresentacao)
        {
            // Order matters here. Conteudo must be assigned before the builders run, because they
            // read commands from it. A null view model therefore fails with a
            // NullReferenceException inside CriarModuloAplicativo. The chained assignment makes
            // the view model the binding context for the XAML as well.
            BindingContext = Conteudo = modeloApresentacao;

            // The module properties below are plain auto-properties and raise no change
            // notification. They are filled before InitializeComponent so that any XAML binding
            // reading them finds them already set.
            CriarModuloAplicativo();
            CriarModuloGps();
            CriarModuloRtk();
            CriarModuloRover();
            CriarModuloMarcadorDeCovas();

            InitializeComponent();
        }

        /// <summary>
        /// CLR wrapper over ModeloApresentacaoProperty. Setting it runs OnModeloApresentacaoChanged
        /// when the new value differs from the stored one.
        /// </summary>
        public ConteudoCentralConfiguracaoPlantioDeMudasNenhumViewModel Conteudo
        {
            get => (ConteudoCentralConfiguracaoPlantioDeMudasNenhumViewModel)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoInformacaoDoAplicativo
        {
            get;
            set;
        }

        public ModeloApresentacaoBotaoInterativo ModeloBotaoInterativoControlador
        {
            get;
            set;
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoInformacaoDoGps
        {
            get;
            set;
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoRtk
        {
            get;
            set;
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoRover
        {
            get;
            set;
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoMarcadorDeCovas
        {
            get;
            set;
        }

        /// <summary>
        /// Property-changed callback for ModeloApresentacaoProperty. It returns silently if the
        /// bindable object is some other type.
        /// </summary>
        private static void OnModeloApresentacaoChanged(
            BindableObject bindable,
            object oldValue,
            object newValue)
        {
            var view = bindable as ConteudoCentralConfiguracaoPlantioDeMudasNenhum;
            if (view == null)
            {
                return;
            }

            // The comparison uses object references, so assigning the same view model instance
            // again raises nothing. In the constructor, the first assignment replaces the null
            // default, so the notification fires whenever a non-null view model is passed.
            if (oldValue != newValue)
            {
                view.OnPropertyChanged(nameof(view.Conteudo));
            }
        }

        /// <summary>
        /// Builds the Aplicativo button. Its menu has one item bound to the view model's
        /// device-information command. Its single data entry has no unit and the text "Diurno".
        /// </summary>
        private void CriarModuloAplicativo()
        {
            var itens = new ObservableCollection<IModeloApresentacaoItemMenu>();
            itens.Add(new ModeloApresentacaoItemMenu(Conteudo.ComandoInformacaoDoDispositivo, "Informação do Dispositivo", string.Empty));
            var menuContexto = new ModeloApresentacaoMenuContexto(itens, "Aplicativo", string.Empty);
            var adaptadores = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
            // string.Format with no placeholders and no arguments returns the text unchanged. The
            // image path is therefore the literal dotted name, whatever the current culture.
            adaptadores.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_dia.png"), "Diurno"));
            ModeloApresentacaoInformacaoDoAplicativo = new ModeloApresentacaoBotaoInterativoMenu(adaptadores);
            ModeloApresentacaoInformacaoDoAplicativo.Titulo = "Aplicativo";
            ModeloApresentacaoInformacaoDoAplicativo.Imagem = string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_vcom.png");
            ModeloApresentacaoInformacaoDoAplicativo.MenuContexto = menuContexto;
        }

        /// <summary>
        /// Builds the GPS button. Its menu has two items wired to the view model's GPS
        /// configuration and GPS information commands, in that order. Menu order follows insertion
        /// order in the ObservableCollection.
        /// </summary>
        private void CriarModuloGps()
        {
            var itens = new ObservableCollection<IModeloApresentacaoItemMenu>();
            itens.Add(new ModeloApresentacaoItemMenu(Conteudo.ComandoConfiguracaoDoGps, "Configuração do GPS", string.Empty));
            itens.Add(new ModeloApresentacaoItemMenu(Conteudo.ComandoInformacaoGps, "Informação", string.Empty));
            var menuContexto = new ModeloApresentacaoMenuContexto(itens, "GPS", string.Empty);
            var adaptadores = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
            // The displayed values are literal text with a comma decimal separator. They are not
            // numbers formatted through CultureInfo, so "3,54" shows the same under every culture.
            // Two entries carry the unit "cm" and the satellite entry carries none.
            adaptadores.Add(new ModeloApresentacaoDadoBotaoInterativoMenu("cm", string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_velocidade.png"), "3,54"));
            adaptadores.Add(new ModeloApresentacaoDadoBotaoInterativoMenu("cm", string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_precisao.png"), "5,15"));
            adaptadores.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_satelite.png"), "12"));
            ModeloApresentacaoInformacaoDoGps = new ModeloApresentacaoBotaoInterativoMenu(adaptadores);
            ModeloApresentacaoInformacaoDoGps.Titulo = "GPS";
            ModeloApresentacaoInformacaoDoGps.Imagem = string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_gps.png");
            ModeloApresentacaoInformacaoDoGps.MenuContexto = menuContexto;
        }

        /// <summary>
        /// Builds the RTK button with an empty item collection. Its context menu has a title but no
        /// commands to choose.
        /// </summary>
        private void CriarModuloRtk()
        {
            var items = new ObservableCollection<IModeloApresentacaoItemMenu>();
            var menuContexto = new ModeloApresentacaoMenuContexto(items, "RTK", string.Empty);
            var adaptadores = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
            // This first entry uses "." as both image path and text. The next two show the signal
            // image with the text "Sinal" and a radio reading of "7,9 DB".
            adaptadores.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, "."), "."));
            adaptadores.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.sinal_3.png"), "Sinal"));
            adaptadores.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_radio2_cinza.png"), "7,9 DB"));
            ModeloApresentacaoRtk = new ModeloApresentacaoBotaoInterativoMenu(adaptadores);
            ModeloApresentacaoRtk.Titulo = "RTK";
            ModeloApresentacaoRtk.Imagem = string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_rtk.png");
            ModeloApresentacaoRtk.MenuContexto = menuContexto;
        }

        /// <summary>
        /// Builds the Rover button the same way as RTK: an empty menu and a leading "." entry.
        /// Three tractor entries follow with the texts "1,15", "3" and "4".
        /// </summary>
        private void CriarModuloRover()
        {
            var items = new ObservableCollection<IModeloApresentacaoItemMenu>();
            var menuContexto = new ModeloApresentacaoMenuContexto(items, "Rover", string.Empty);
            var adaptadores = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
            adaptadores.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, "."), "."));
            adaptadores.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_trator_guinada.png"), "1,15"));
            adaptadores.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_trator_inclinacao.png"), "3"));
            adaptadores.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_trator_rotacao.png"), "4"));
            ModeloApresentacaoRover = new ModeloApresentacaoBotaoInterativoMenu(adaptadores);
            ModeloApresentacaoRover.Titulo = "Rover";
            // Rover reuses the same image path as the GPS button, img_gps.png.
            ModeloApresentacaoRover.Imagem = string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_gps.png");
            ModeloApresentacaoRover.MenuContexto = menuContexto;
        }

        /// <summary>
        /// Builds the Pistão button, which is stored in ModeloApresentacaoMarcadorDeCovas. Its menu
        /// and its title both use "Pistão", and its menu collection is empty like RTK and Rover.
        /// </summary>
        private void CriarModuloMarcadorDeCovas()
        {
            var items = new ObservableCollection<IModeloApresentacaoItemMenu>();
            var menuContexto = new ModeloApresentacaoMenuContexto(items, "Pistão", string.Empty);
            var adaptadores = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
            // The two entries put the unit labels "Kg/Ha" and "RPM" in the text slot, while the
            // unit argument is left empty.
            adaptadores.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_realdose.png"), "Kg/Ha"));
            adaptadores.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_vector.png"), "RPM"));
            ModeloApresentacaoMarcadorDeCovas = new ModeloApresentacaoBotaoInterativoMenu(adaptadores);
            ModeloApresentacaoMarcadorDeCovas.Titulo = "Pistão";
            ModeloApresentacaoMarcadorDeCovas.Imagem = string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_pistao.png");
            ModeloApresentacaoMarcadorDeCovas.MenuContexto = menuContexto;
        }
    }
}
