/*
 * Builds the central content of a configuration screen around a view model passed to the
 * constructor, which is exposed through the bindable property Conteudo and used as the binding
 * context. The constructor stores the view model first, then builds three interactive menu button
 * models (application, GPS and sensor), and only then loads the XAML. Each builder pairs a context
 * menu, whose items run commands taken from the view model, with a button model that holds a
 * title, an image path and a list of displayed data entries. The builders read Conteudo, so they
 * depend on it being set beforehand and being non-null.
 */
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Globalization;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloSensorDeMudas;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Principal.SensorDeMudas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class ConteudoCentralConfiguracaoSensorDeMudas : ContentView
    {
        #region Propriedades

        #region Modelo Apresentação Bindable

        /// <summary>
        /// Registers the bindable property under the name "Conteudo", one-way, with a null default;
        /// every change of value is routed to OnModeloApresentacaoChanged.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create(
            nameof(Conteudo), typeof(ConteudoCentralConfiguracaoSensorDeMudasViewModel), typeof(ConteudoCentralConfiguracaoSensorDeMudas),
            default(ConteudoCentralConfiguracaoSensorDeMudasViewModel),
            BindingMode.OneWay,
            propertyChanged: OnModeloApresentacaoChanged);

        /// <summary>
        /// Typed accessor over ModeloApresentacaoProperty; reads and writes go through the bindable
        /// store, so bindings and the change callback see each assignment.
        /// </summary>
        public ConteudoCentralConfiguracaoSensorDeMudasViewModel Conteudo
        {
            set { SetValue(ModeloApresentacaoProperty, value); }

            get { return (ConteudoCentralConfiguracaoSensorDeMudasViewModel)GetValue(ModeloApresentacaoProperty); }
        }

        #endregion
        /// <summary>
        /// Filled by CriarModuloAplicativo; like the other button models here, it is a plain
        /// auto-property that raises no change notification.
        /// </summary>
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


        /// <summary>
        /// Filled by CriarModuloGps.
        /// </summary>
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

        /// <summary>
        /// Filled by CriarModuloSensorDeMudas.
        /// </summary>
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoSensorDeMudas
        {
            get;
            set;
        }

        #endregion

        #region Construtor

        public ConteudoCentralConfiguracaoSensorDeMudas(ConteudoCentralConfiguracaoSensorDeMudasViewModel modeloApresentacao)
        {

            // Conteudo is assigned first, and the value of that assignment then becomes the
            // binding context. It must come before the builders, which dereference Conteudo; a
            // null argument makes them throw NullReferenceException.
            BindingContext = Conteudo = modeloApresentacao;
            CriarModuloAplicativo();
            CriarModuloGps();
            CriarModuloSensorDeMudas();
            // Runs last so the XAML load finds the button models already assigned; because they
            // raise no notification, assigning them after this point would not inform existing
            // bindings.
            InitializeComponent();
        }

        #endregion

        #region Métodos


        /// <summary>
        /// Ocorrerá quando houver a mudança do Bindable do Modelo Apresentação
        /// </summary>
        /// <param name="Bindable">Bindable do Modelo Apresentação</param>
        /// <param name="velho">Modelo Apresentação anterior</param>
        /// <param name="novo">Novo Modelo Apresentação</param>
        private static void OnModeloApresentacaoChanged(BindableObject Bindable, object velho, object novo)
        {
            // Ignores any bindable object that is not this view type.
            if (Bindable is ConteudoCentralConfiguracaoSensorDeMudas apresentacao)
            {
                // Compares object references, so setting the same instance again raises nothing.
                if (velho != novo)
                {
                    // Raises PropertyChanged for "Conteudo" on the view itself, so listeners bound
                    // to the view's property are told of the new model.
                    apresentacao.OnPropertyChanged(nameof(apresentacao.Conteudo));
                }
            }
        }

        private void CriarModuloAplicativo()
        {
            #region Menu Contexto do painel Aplicativo
            // One menu item wired to the device information command from the view model, with an
            // empty third argument.
            var informacoes = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                {
                    new ModeloApresentacaoItemMenu(
                        this.Conteudo.ComandoInformacaoDoDispositivo,
                        "Informação do Dispositivo",
                        "")
                },

            };

            var menuContexto = new ModeloApresentacaoMenuContexto(
               informacoes, "Aplicativo", "");

            #endregion

            // A single data entry with an empty unit, the day icon path and the label "Diurno".
            var itensContexto = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>
                {
                    new ModeloApresentacaoDadoBotaoInterativoMenu(
                        "",
                        string.Format(CultureInfo.CurrentCulture, $"Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_dia.png"),
                        "Diurno")
                };

            // The button model receives its data entries at construction; title, image and context
            // menu are set right after.
            ModeloApresentacaoInformacaoDoAplicativo = new ModeloApresentacaoBotaoInterativoMenu(itensContexto);
            ModeloApresentacaoInformacaoDoAplicativo.Titulo = "Aplicativo";
            // The format call has no placeholders, so the path text passes through unchanged; the
            // same holds for every image path in this class.
            ModeloApresentacaoInformacaoDoAplicativo.Imagem = string.Format(CultureInfo.CurrentCulture, $"Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_vcom.png");
            ModeloApresentacaoInformacaoDoAplicativo.MenuContexto = menuContexto;
        }

        private void CriarModuloGps()
        {
            #region Menu Contexto do painel gps
            // Two items, in display order: GPS configuration, then information, each bound to its
            // own view model command.
            var informacoes = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                {
                    new ModeloApresentacaoItemMenu(
                        this.Conteudo.ComandoConfiguracaoGps,
                        "Configuração do GPS",
                        "")
                }
                ,
                {
                    new ModeloApresentacaoItemMenu(
                        this.Conteudo.ComandoInformacaoGps,
                        "Informação",
                        "")
                }
            };

            var menuContexto = new ModeloApresentacaoMenuContexto(
               informacoes, "GPS", "");

            #endregion

            // Three fixed entries with literal texts such as "3,54" and "12"; they are shown as
            // written, not read from the view model nor formatted by culture.
            var itensContexto = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>
                {

                    new ModeloApresentacaoDadoBotaoInterativoMenu(
                        "cm",
                        string.Format(CultureInfo.CurrentCulture, $"Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_velocidade.png"),
                        "3,54"),
                    new ModeloApresentacaoDadoBotaoInterativoMenu(
                        "cm",
                        string.Format(CultureInfo.CurrentCulture, $"Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_precisao.png"),
                        "5,15"),
                    new ModeloApresentacaoDadoBotaoInterativoMenu(
                        "",
                        string.Format(CultureInfo.CurrentCulture, $"Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.icone_satelite.png"),
                        "12"),
                };

            ModeloApresentacaoInformacaoDoGps = new ModeloApresentacaoBotaoInterativoMenu(itensContexto);
            ModeloApresentacaoInformacaoDoGps.Titulo = "GPS";
            ModeloApresentacaoInformacaoDoGps.Imagem = string.Format(CultureInfo.CurrentCulture, $"Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_gps.png");
            ModeloApresentacaoInformacaoDoGps.MenuContexto = menuContexto;
        }

        private void CriarModuloSensorDeMudas()
        {
            #region Menu Contexto do painel Sensor
            var informacoes = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                {
                    new ModeloApresentacaoItemMenu(
                        this.Conteudo.ComandoConfiguracaoPlantioDeMudasSensorDeMudas,
                        "Configurar Sensor de Posição",
                        "")
                }

            };

            // The context menu title "Sensor ", with its trailing space, matches the button title
            // set below.
            var menuContexto = new ModeloApresentacaoMenuContexto(
               informacoes, "Sensor ", "");

            #endregion

            // Left empty, so the sensor button carries no data entries, only its title, image and
            // menu.
            var itensContexto = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();

            ModeloApresentacaoSensorDeMudas = new ModeloApresentacaoBotaoInterativoMenu(itensContexto);
            ModeloApresentacaoSensorDeMudas.Titulo = "Sensor ";
            ModeloApresentacaoSensorDeMudas.Imagem = string.Format(CultureInfo.CurrentCulture, $"Solribex.Aplicacao.Georeferenciamento.Georeferencing.Imagens.img_sensor_muda.png");
            ModeloApresentacaoSensorDeMudas.MenuContexto = menuContexto;
        }
        #endregion
    }
}
