/*
 * A menu that opens each target screen inside its own context and shows which one is open. Each
 * button has its own AberturaDeTela, whose callback writes the matching Estado property. The
 * button therefore shows Pressionado until the child screen finishes and NormalDesabilitado
 * afterwards, and a second press on it while that screen is open is ignored.
 */
using System.Windows.Input;
using PropertyChanged;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao
{
    /// <summary>Menu of the targets: speed, worked area, yield.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoDeMetasViewModel : PresentationModelBase<Void, Void>
    {
        /// <summary>
        /// There is one opener per button, so each keeps its own open flag and drives only its own
        /// button state.
        /// </summary>
        private readonly AberturaDeTela aberturaVelocidade;
        private readonly AberturaDeTela aberturaAreaTrabalhada;
        private readonly AberturaDeTela aberturaRendimento;

        public ConfiguracaoDeMetasViewModel(
            PresenterBase<ConfigurarMetasDeVelocidadeViewModel, Void, Void> configurarMetasDeVelocidade,
            PresenterBase<ConfigurarMetasDeAreaTrabalhadaViewModel, Void, Void> configurarMetasDeAreaTrabalhada,
            PresenterBase<ConfigurarMetasDeRendimentoViewModel, Void, Void> configurarMetasDeRendimento)
        {
            aberturaVelocidade = new AberturaDeTela(estado => EstadoConfigurarMetasDeVelocidade = estado);
            aberturaAreaTrabalhada = new AberturaDeTela(estado => EstadoConfigurarMetasAreaTrabalhada = estado);
            aberturaRendimento = new AberturaDeTela(estado => EstadoConfigurarMetasRendimento = estado);
            BtnVoltar = new SynchronizedCommand(async () => await Finish(Void.Value));
            // The lambda reads Context when the button is pressed, not when the command is built.
            // If Context is null at that moment, AbrirAsync returns without opening anything.
            BtnConfigurarMetasDeVelocidade = new SynchronizedCommand(async () => await aberturaVelocidade.AbrirAsync(Context, configurarMetasDeVelocidade));
            BtnConfigurarMetasDeAreaTrabalhada = new SynchronizedCommand(async () => await aberturaAreaTrabalhada.AbrirAsync(Context, configurarMetasDeAreaTrabalhada));
            BtnConfigurarMetasRendimento = new SynchronizedCommand(async () => await aberturaRendimento.AbrirAsync(Context, configurarMetasDeRendimento));
        }

        public ICommand BtnVoltar { get; }

        public ICommand BtnConfigurarMetasDeVelocidade { get; }

        public ICommand BtnConfigurarMetasDeAreaTrabalhada { get; }

        public ICommand BtnConfigurarMetasRendimento { get; }

        /// <summary>
        /// Starts at NormalDesabilitado, the enum's first member and default value, until a screen
        /// has been opened.
        /// </summary>
        public EstadosDoBotao EstadoConfigurarMetasDeVelocidade { get; private set; }

        public EstadosDoBotao EstadoConfigurarMetasAreaTrabalhada { get; private set; }

        public EstadosDoBotao EstadoConfigurarMetasRendimento { get; private set; }
    }
}
