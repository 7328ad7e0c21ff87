/*
 * Decides each time the page appears whether its view model must be initialized again and whether
 * a planting has just started. Both results go to Initialize together with the user session and
 * the manual-mode screen.
 */
using PropertyChanged;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View;

[XamlCompilation(XamlCompilationOptions.Compile)]
[AddINotifyPropertyChangedInterface]
public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>
{
    public Root()
    {
        InitializeComponent();
    }
        
    #region Override
    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Until the visual pointing screen is initialized, inicializar stays true and the page
        // always reinitializes.
        bool telaApontamentoInicializada = ModeloApresentacao.InicializadoApontamentoVisual;
        bool inicializar = true;

        if (telaApontamentoInicializada)
        {
            // A null session short-circuits to true before LoginSessaoUsuario is read, so a
            // missing session also reinitializes.
            inicializar = ModeloApresentacao.SessaoUsuario == null || !ModeloApresentacao.SessaoUsuario.LoginSessaoUsuario.Equals(ModeloApresentacao.SessaoUsuarioAnterior?.LoginSessaoUsuario);
            inicializar = inicializar || ModeloApresentacao.PostoDeServicoOuTipoPlantioMudou;
        }

        // True only when the current session is planting and the previous session is absent or was
        // not planting; a null current session counts as false.
        var primeiroPlantio = (ModeloApresentacao.SessaoUsuario?.PlantioAtual ?? false) &&
                              (ModeloApresentacao.SessaoUsuarioAnterior == null ||
                               !(ModeloApresentacao.SessaoUsuarioAnterior.PlantioAtual.Value));

        Initialize((ModeloApresentacao.SessaoUsuario, inicializar, ModeloApresentacao.TelaModoManual), primeiroPlantio);
    }
    #endregion

    #region Eventos da Tela
    /// <summary>
    /// The tap forwards to the view model's InputAction with the argument 0.
    /// </summary>
    void TapPosicionarConfiguracaoMarcadorDeCovas(object sender, System.EventArgs e) => ModeloApresentacao.InputAction(0);
    #endregion
}
