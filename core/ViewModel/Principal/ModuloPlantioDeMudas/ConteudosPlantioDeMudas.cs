using System.ComponentModel;
using System.Windows.Input;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Controladores;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudas
{
    /// <summary>A central content of a planting module. Its module sets <see cref="ConfiguracaoPlantioDeMudas"/>.</summary>
    public abstract class ConteudoPlantioDeMudasViewModel : IModeloApresentacaoConteudoPrincipal, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The module showing this content: its controller's model and device monitor.</summary>
        public ConfiguracaoPlantioDeMudas ConfiguracaoPlantioDeMudas { get; internal set; }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Configuração content: its menus open Informação do Dispositivo, Configuração do GPS, the GPS information and the
    /// controller's pop-up, each through the context its module runs in.
    /// </summary>
    public abstract class ConteudoConfiguracaoPlantioDeMudasViewModel : ConteudoPlantioDeMudasViewModel
    {
        protected ConteudoConfiguracaoPlantioDeMudasViewModel(
            PresenterBase<InformacaoSistemaViewModel, Void, Void> informacaoSistema,
            PresenterBase<ConfiguracaoGeoGpsViewModel, Void, Void> configuracaoGeoGps,
            LifecycleStep<Void, Void> informacaoGps,
            LifecycleStep<Void, Void> configuracaoControlador)
        {
            ComandoInformacaoDoDispositivo = Abrir(informacaoSistema);
            ComandoConfiguracaoGps = Abrir(configuracaoGeoGps);
            ComandoInformacaoGps = Abrir(informacaoGps);
            // A null controller step gives a null command, so modules without a controller have no
            // pop-up command.
            ComandoConfiguracaoControlador = configuracaoControlador == null ? null : Abrir(configuracaoControlador);
        }

        /// <summary>Opens InformacaoSistema.</summary>
        public ICommand ComandoInformacaoDoDispositivo { get; }

        /// <summary>Opens ConfiguracaoGeoGps.</summary>
        public ICommand ComandoConfiguracaoGps { get; }

        /// <summary>Opens the GPS information of the module.</summary>
        public ICommand ComandoInformacaoGps { get; }

        /// <summary>Opens the controller's pop-up (null for a module without controller).</summary>
        protected ICommand ComandoConfiguracaoControlador { get; }

        protected ICommand Abrir(LifecycleStep<Void, Void> tela)
        {
            // One opening object is made per command and shared by all of that command's
            // executions.
            var abertura = new AberturaDeTela();
            // The module and its context are read when the command runs, not when it is built,
            // because the module is assigned after this constructor.
            return new SynchronizedCommand(async () => await abertura.AbrirAsync(ConfiguracaoPlantioDeMudas?.ContextoDeExecucao, tela));
        }
    }

    /// <summary>Operação content: the views bind the readings and figures of the module's controller.</summary>
    public abstract class ConteudoOperacaoPlantioDeMudasViewModel : ConteudoPlantioDeMudasViewModel
    {
    }

    /// <summary>A content with a map and its view menu (row with the open button, or the expanded menu).</summary>
    public abstract class ConteudoMapaPlantioDeMudasViewModel : ConteudoPlantioDeMudasViewModel
    {
        /// <summary>The button that opens the view menu shows.</summary>
        public bool MenuVistaAbre { get; set; } = true;

        /// <summary>The expanded view menu (2D, 3D, aerial, zoom, close) shows.</summary>
        public bool MenuVistaFecha { get; set; }
    }

    /// <summary>Relatório content: report figures, telemetry layers and the view menu.</summary>
    public abstract class ConteudoRelatorioPlantioDeMudasViewModel : ConteudoMapaPlantioDeMudasViewModel
    {
    }

    /// <summary>
    /// Navegação content: map, guidance, the view menu and the realignment menu. ComandoManobra shows or hides the
    /// realignment buttons; each realignment sends the controller its side and hides them; ComandoPintarTrajetoria
    /// switches the painting of the machine's trail on the map.
    /// </summary>
    public abstract class ConteudoNavegacaoPlantioDeMudasViewModel : ConteudoMapaPlantioDeMudasViewModel
    {
        protected ConteudoNavegacaoPlantioDeMudasViewModel()
        {
            // This only flips visibility; the realignment commands hide the menu again.
            ComandoManobra = new SynchronizedCommand(() => MenuRealinhamento = !MenuRealinhamento);
            ComandoRealinharEsquerda = new SynchronizedCommand(() => Realinhar(LadoRealinhamento.Esquerda));
            ComandoRealinharCentral = new SynchronizedCommand(() => Realinhar(LadoRealinhamento.Centro));
            ComandoRealinharDireita = new SynchronizedCommand(() => Realinhar(LadoRealinhamento.Direita));
            // This flips the flag on the module's device monitor, not on this content.
            ComandoPintarTrajetoria = new SynchronizedCommand(() => ConfiguracaoPlantioDeMudas.MonitorDispositivos.PintarTrajetoria = !ConfiguracaoPlantioDeMudas.MonitorDispositivos.PintarTrajetoria);
        }

        /// <summary>The realignment buttons (left, centre, right) show.</summary>
        public bool MenuRealinhamento { get; set; }

        public SynchronizedCommand ComandoManobra { get; }

        public SynchronizedCommand ComandoRealinharEsquerda { get; }

        public SynchronizedCommand ComandoRealinharCentral { get; }

        public SynchronizedCommand ComandoRealinharDireita { get; }

        public SynchronizedCommand ComandoPintarTrajetoria { get; }

        private void Realinhar(LadoRealinhamento lado)
        {
            // With no module, nothing is sent to the controller, but the menu is still hidden.
            ConfiguracaoPlantioDeMudas?.ModeloAplicacaoControladorPlantioDeMudas.Controlador.Realinhar(lado);
            MenuRealinhamento = false;
        }
    }
}
