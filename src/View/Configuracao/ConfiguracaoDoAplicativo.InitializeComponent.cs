/*
 * Builds the settings page in code: three templates and a selector go into the page resources,
 * then a two-row grid holds a header bound to back and confirm commands, a presenter choosing its
 * template by controller type, and a loading overlay spanning both rows.
 */
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Traducao;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.TemplateSelector;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao
{
    /// <summary>
    /// A tela de configurações do aplicativo.
    /// </summary>
    public partial class ConfiguracaoDoAplicativo : ContentPage, PresenterBase<ConfiguracaoDoAplicativoViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, Solribex.Presentation.View.PresenterHandle
    {
        /// <summary>
        /// Templates are created first because the resource dictionary and selector reference them;
        /// every binding uses this page as its source, so paths start at ModeloApresentacao.
        /// </summary>
        private void InitializeComponent()
        {
            templateNenhum = new DataTemplate(CarregarTemplateNenhum);
            templateSensorDeMudas = new DataTemplate(CarregarTemplateSensorDeMudas);
            templateMarcadorDeCovas = new DataTemplate(CarregarTemplateMarcadorDeCovas);
            this.configuracaoDoAplicativo = this;
            NameScope.SetNameScope(this, new NameScope());
            NameScope.GetNameScope(this).RegisterName("configuracaoDoAplicativo", this);

            var recursos = new ResourceDictionary
            {
                { "templateNenhum", templateNenhum },
                { "templateSensorDeMudas", templateSensorDeMudas },
                { "templateMarcadorDeCovas", templateMarcadorDeCovas }
            };

            var templateSelector = new ControladorDePlantioTemplateSelector
            {
                MarcadorDeCovas = templateMarcadorDeCovas,
                Nenhum = templateNenhum,
                SensorDeMudas = templateSensorDeMudas
            };
            recursos.Add("Selector", templateSelector);

            NavigationPage.SetHasNavigationBar(this, false);
            Resources = recursos;

            var gradePrincipal = new ProportionalGrid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = Color.FromRgb(239, 239, 239),
                ColumnSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(0.108, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.892, GridUnitType.Star) }
                }
            };

            var cabecalho = new Cabecalho();
            cabecalho.SetBinding(Cabecalho.ComandoCancelarProperty, new Binding("ModeloApresentacao.BtnVoltar", source: this));
            cabecalho.SetBinding(Cabecalho.ComandoConfirmarProperty, new Binding("ModeloApresentacao.BtnConfirmar", source: this));
            cabecalho.SetValue(Cabecalho.TamanhoTextoProperty, 38.0f);
            cabecalho.SetValue(Cabecalho.TextoCentralProperty, ListaTextos.ConfiguracaoDoAplicativoTitulo);
            cabecalho.TipoCabecalho = EnumTipoHeader.ComBotoesEtitulo;
            gradePrincipal.Children.Add(cabecalho);

            var contentPresenter = new Solribex.Presentation.View.Layout.XamarinForms.Controls.ContentPresenter();
            Grid.SetRow(contentPresenter, 1);
            contentPresenter.ItemTemplate = (DataTemplate)recursos["Selector"];
            contentPresenter.SetBinding(Solribex.Presentation.View.Layout.XamarinForms.Controls.ContentPresenter.ValueProperty, new Binding("ModeloApresentacao.ControladorDePlantioViewModel.TipoControlador", source: this));
            gradePrincipal.Children.Add(contentPresenter);

            var activityIndicator = new ActivityIndicator
            {
                BackgroundColor = Color.Black
            };
            Grid.SetRowSpan(activityIndicator, 2);
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("ModeloApresentacao.ExibirCarregamento", source: this));
            activityIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("ModeloApresentacao.ExibirCarregamento", source: this));
            activityIndicator.Opacity = 0.7;
            activityIndicator.Color = Color.FromRgb(120, 151, 32);
            gradePrincipal.Children.Add(activityIndicator);

            Content = gradePrincipal;
        }
    }
}
