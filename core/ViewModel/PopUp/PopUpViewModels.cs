/*
 * Five menu pop-ups built on PopUpViewModel. Each button pairs a command with its own
 * AberturaDeTela, and that opener's callback writes the button's state property for the view.
 * Buttons that lead to a page go through AbrirTelaAsync, which sets FechouParaAbrirTela and closes
 * the pop-up before the page runs. The advanced buttons go through AbrirPopUpAsync, which stacks
 * the child pop-up above this one. When a child closes to open a page, its parent sees the flag
 * and closes too, so the chain hole marker, advanced menu, page leaves no pop-up above the page.
 */
using System.Windows.Input;
using PropertyChanged;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.PopUp
{
    /// <summary>"Sistema" menu: device configuration, app configuration, system information, targets.</summary>
    [AddINotifyPropertyChangedInterface]
    public class SistemaPopUpViewModel : PopUpViewModel
    {
        /// <summary>
        /// There is one opener per button, so each button's state goes to its own property and is
        /// never shared with another button.
        /// </summary>
        private readonly AberturaDeTela aberturaConfiguracao;
        private readonly AberturaDeTela aberturaInformacao;
        private readonly AberturaDeTela aberturaMetas;

        public SistemaPopUpViewModel(
            PresenterBase<ConfiguracaoDoAplicativoViewModel, Void, Void> configuracaoDoAplicativo,
            PresenterBase<InformacaoSistemaViewModel, Void, Void> informacaoSistema,
            PresenterBase<ConfiguracaoDeMetasViewModel, Void, Void> configuracaoDeMetas)
        {
            // Each lambda stores the state that the opener hands it in the matching property. The
            // property names differ from the button names: EstadoBtnConfiguracao serves
            // BtnConfiguracaoDoAplicativo.
            aberturaConfiguracao = new AberturaDeTela(estado => EstadoBtnConfiguracao = estado);
            aberturaInformacao = new AberturaDeTela(estado => EstadoBtnInformacao = estado);
            aberturaMetas = new AberturaDeTela(estado => EstadoBtnConfiguracaoDeMetas = estado);
            // Device configuration has no screen, so this command gets an empty action and
            // canExecute false. Its state property below is fixed at Desabilitado to match.
            BtnConfiguracoesDispositivo = new SynchronizedCommand(() => { }, canExecute: false);
            // These three buttons each open a page, so the menu sets FechouParaAbrirTela and
            // closes first. The presenter passed in is run through its opener against this
            // pop-up's Context.
            BtnConfiguracaoDoAplicativo = new SynchronizedCommand(async () => await AbrirTelaAsync(aberturaConfiguracao, configuracaoDoAplicativo));
            BtnInformacaoSistema = new SynchronizedCommand(async () => await AbrirTelaAsync(aberturaInformacao, informacaoSistema));
            BtnConfiguracaoDeMetas = new SynchronizedCommand(async () => await AbrirTelaAsync(aberturaMetas, configuracaoDeMetas));
        }

        /// <summary>No device-configuration screen exists in this version: the button is disabled.</summary>
        public ICommand BtnConfiguracoesDispositivo { get; }

        /// <summary>
        /// This property is getter-only with an initializer, and no code changes it, so the view
        /// always shows the button disabled.
        /// </summary>
        public EstadosDoBotao EstadoBtnConfiguraDispositivo { get; } = EstadosDoBotao.Desabilitado;

        public ICommand BtnConfiguracaoDoAplicativo { get; }

        public EstadosDoBotao EstadoBtnConfiguracao { get; private set; }

        public ICommand BtnInformacaoSistema { get; }

        public EstadosDoBotao EstadoBtnInformacao { get; private set; }

        public ICommand BtnConfiguracaoDeMetas { get; }

        public EstadosDoBotao EstadoBtnConfiguracaoDeMetas { get; private set; }
    }

    /// <summary>Hole-marker menu: advanced configuration.</summary>
    [AddINotifyPropertyChangedInterface]
    public class MarcadorDeCovasPopUpViewModel : PopUpViewModel
    {
        private readonly AberturaDeTela aberturaAvancada;

        /// <summary>
        /// The advanced menu is another pop-up, so it is opened with AbrirPopUpAsync and this menu
        /// stays open beneath it.
        /// </summary>
        public MarcadorDeCovasPopUpViewModel(PresenterBase<MarcadorDeCovasAvancadoPopUpViewModel, Void, Void> marcadorDeCovasAvancadoPopUp)
        {
            aberturaAvancada = new AberturaDeTela(estado => EstadoBtnConfiguracaoAvancada = estado);
            // If the advanced menu returns having opened a page, AbrirPopUpAsync closes this menu
            // too, but only while it is still running. If the advanced menu was just dismissed
            // with BtnVoltar, this menu stays open.
            BtnConfiguracaoMarcadorDeCovasAvancado = new SynchronizedCommand(async () => await AbrirPopUpAsync(aberturaAvancada, marcadorDeCovasAvancadoPopUp));
        }

        public ICommand BtnConfiguracaoMarcadorDeCovasAvancado { get; }

        public EstadosDoBotao EstadoBtnConfiguracaoAvancada { get; private set; }
    }

    /// <summary>Advanced hole-marker menu: marker control, electronic address.</summary>
    [AddINotifyPropertyChangedInterface]
    public class MarcadorDeCovasAvancadoPopUpViewModel : PopUpViewModel
    {
        private readonly AberturaDeTela aberturaControle;
        private readonly AberturaDeTela aberturaEndereco;

        public MarcadorDeCovasAvancadoPopUpViewModel(
            PresenterBase<ConfiguracaoDeControleDoMarcadorViewModel, Void, Void> configuracaoDeControleDoMarcador,
            PresenterBase<ConfiguracaoDeEnderecoDoMarcadorViewModel, Void, Void> configuracaoDeEnderecoDoMarcador)
        {
            // Both buttons lead to pages, and either one closes this advanced menu with
            // FechouParaAbrirTela set. That flag makes the hole-marker menu beneath it close as
            // well.
            aberturaControle = new AberturaDeTela(estado => EstadoBtnConfiguracaoControle = estado);
            aberturaEndereco = new AberturaDeTela(estado => EstadoBtnConfiguracaoEndereco = estado);
            BtnConfiguracaoDeControleDoMarcador = new SynchronizedCommand(async () => await AbrirTelaAsync(aberturaControle, configuracaoDeControleDoMarcador));
            BtnConfiguracaoDeEnderecoDoMarcador = new SynchronizedCommand(async () => await AbrirTelaAsync(aberturaEndereco, configuracaoDeEnderecoDoMarcador));
        }

        public ICommand BtnConfiguracaoDeControleDoMarcador { get; }

        public EstadosDoBotao EstadoBtnConfiguracaoControle { get; private set; }

        public ICommand BtnConfiguracaoDeEnderecoDoMarcador { get; }

        public EstadosDoBotao EstadoBtnConfiguracaoEndereco { get; private set; }
    }

    /// <summary>Seedling-sensor menu: advanced configuration.</summary>
    [AddINotifyPropertyChangedInterface]
    public class SensorMudaPopUpViewModel : PopUpViewModel
    {
        private readonly AberturaDeTela aberturaAvancada;

        /// <summary>
        /// This menu has the same shape as the hole-marker menu. The advanced sensor menu stacks
        /// above it and closes it only when it has closed to open a page.
        /// </summary>
        public SensorMudaPopUpViewModel(PresenterBase<SensorMudaAvancadoPopUpViewModel, Void, Void> sensorMudaAvancadoPopUp)
        {
            aberturaAvancada = new AberturaDeTela(estado => EstadoBtnConfiguracaoAvancada = estado);
            BtnConfiguracaoAvancadaSensor = new SynchronizedCommand(async () => await AbrirPopUpAsync(aberturaAvancada, sensorMudaAvancadoPopUp));
        }

        public ICommand BtnConfiguracaoAvancadaSensor { get; }

        public EstadosDoBotao EstadoBtnConfiguracaoAvancada { get; private set; }
    }

    /// <summary>Advanced seedling-sensor menu: electronic address.</summary>
    [AddINotifyPropertyChangedInterface]
    public class SensorMudaAvancadoPopUpViewModel : PopUpViewModel
    {
        private readonly AberturaDeTela aberturaEndereco;

        public SensorMudaAvancadoPopUpViewModel(PresenterBase<ConfiguracaoDeEnderecoDoMarcadorViewModel, Void, Void> configuracaoDeEnderecoDoMarcador)
        {
            // This button runs the same page type as the advanced hole-marker menu,
            // ConfiguracaoDeEnderecoDoMarcadorViewModel. It is opened as a page, so this menu
            // closes first.
            aberturaEndereco = new AberturaDeTela(estado => EstadoBtnConfiguracaoEndereco = estado);
            BtnConfiguracaoDeEnderecoDoMarcador = new SynchronizedCommand(async () => await AbrirTelaAsync(aberturaEndereco, configuracaoDeEnderecoDoMarcador));
        }

        public ICommand BtnConfiguracaoDeEnderecoDoMarcador { get; }

        public EstadosDoBotao EstadoBtnConfiguracaoEndereco { get; private set; }
    }
}
