/*
 * Edits the general parameters through the shared clone and opens the address screen on top of it.
 * That screen writes its addresses to both the live parameters and this clone. An address
 * confirmed there therefore survives a later Confirmar here, while Voltar here still drops the
 * other edits.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using PropertyChanged;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao
{
    /// <summary>Configuration of the app: controller type, row spacing, GPS-to-marker distance, actuation time; the address screen.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoDoAplicativoViewModel : ConfiguracaoEditavelViewModel
    {
        /// <summary>
        /// This opener has no state callback, so no button turns Pressionado. Its flag still blocks
        /// a second opening while the address screen runs.
        /// </summary>
        private readonly AberturaDeTela aberturaEndereco = new AberturaDeTela();

        public ConfiguracaoDoAplicativoViewModel(
            ControladorDePlantioViewModel controladorDePlantioViewModel,
            PresenterBase<ConfiguracaoDeEnderecoDoMarcadorViewModel, Void, Void> configuracaoDeEnderecoDoMarcador)
            : base(controladorDePlantioViewModel)
        {
            NavegarParaEndereco = new SynchronizedCommand(async () => await aberturaEndereco.AbrirAsync(Context, configuracaoDeEnderecoDoMarcador));
        }

        /// <summary>Opens the electronic-address screen.</summary>
        public ICommand NavegarParaEndereco { get; }

        protected override void Editar() => ControladorDePlantioViewModel.EditarParametros();

        protected override Task AplicarAsync() => ControladorDePlantioViewModel.AplicarParametrosAsync();

        protected override void Descartar() => ControladorDePlantioViewModel.DescartarParametros();

        public enum TipoMarcadorDeCova
        {
        }
    }
}
