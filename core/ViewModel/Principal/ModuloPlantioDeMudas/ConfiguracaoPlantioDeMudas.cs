using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.EnumTelas;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloPlantioDeMudas;
using Solribex.Maquina.Controladores.ModeloApresentacao.Controladores;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Seletor;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Principal.ModuloPlantioDeMudas
{
    /// <summary>
    /// A planting module (the model of a Seletor page): runs for a device session, switches between its four contents
    /// (Configuração first) and sends the side bars' commands to the planting controller. Its contents share it as
    /// their <see cref="ConteudoPlantioDeMudasViewModel.ConfiguracaoPlantioDeMudas"/> and open their screens through
    /// the context it was run with.
    /// </summary>
    public abstract class ConfiguracaoPlantioDeMudas : PresentationModelBase<SessaoDoDispositivo, Void>, ISeletorModeloApresentacaoPlantioDeMudas, INotifyPropertyChanged
    {
        /// <summary>
        /// Indexed by content type for Exibir. It must hold all four values, or Exibir throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<EnumTiposDeTelas, ConteudoPlantioDeMudasViewModel> conteudos;

        protected ConfiguracaoPlantioDeMudas(
            ModeloAplicacaoControladorPlantioDeMudas modeloAplicacaoControladorPlantioDeMudas,
            MonitorDispositivos monitorDispositivos,
            ConteudoPlantioDeMudasViewModel configuracao,
            ConteudoPlantioDeMudasViewModel operacao,
            ConteudoPlantioDeMudasViewModel navegacao,
            ConteudoPlantioDeMudasViewModel relatorio)
        {
            ModeloAplicacaoControladorPlantioDeMudas = modeloAplicacaoControladorPlantioDeMudas;
            MonitorDispositivos = monitorDispositivos;
            conteudos = new Dictionary<EnumTiposDeTelas, ConteudoPlantioDeMudasViewModel>
            {
                [EnumTiposDeTelas.Configuracao] = configuracao,
                [EnumTiposDeTelas.Operacao] = operacao,
                [EnumTiposDeTelas.Navegacao] = navegacao,
                [EnumTiposDeTelas.Relatorio] = relatorio
            };
            // These are the same four contents, listed in the enum's order.
            ConteudosPrincipais = new ObservableCollection<IModeloApresentacaoConteudoPrincipal> { configuracao, operacao, navegacao, relatorio };
            foreach (ConteudoPlantioDeMudasViewModel conteudo in conteudos.Values)
            {
                // The back-reference gives each content the controller model, device monitor and
                // execution context. A content given to two modules points only to the last one
                // built.
                conteudo.ConfiguracaoPlantioDeMudas = this;
            }

            ExibirConfiguracao = new SynchronizedCommand(() => Exibir(EnumTiposDeTelas.Configuracao));
            ExibirOperacao = new SynchronizedCommand(() => Exibir(EnumTiposDeTelas.Operacao));
            ExibirNavegacao = new SynchronizedCommand(() => Exibir(EnumTiposDeTelas.Navegacao));
            ExibirRelatorio = new SynchronizedCommand(() => Exibir(EnumTiposDeTelas.Relatorio));
            Sair = new SynchronizedCommand(async () => await Finish(Void.Value));
            // Both commands toggle the controller. Subclasses may replace BotaoPower, since its
            // setter is protected.
            ComandoAlteraStatus = new SynchronizedCommand(AlterarStatus);
            BotaoPower = new SynchronizedCommand(AlterarStatus);
            // Controlador is read when the command runs, so it always uses the model's current
            // controller.
            BotaoMarcar = new SynchronizedCommand(() => Controlador.Marcar());
            ExibirTrabalho = new SynchronizedCommand(CarregarTrabalho);
            ComandoInicializar = new SynchronizedCommand(() => Controlador.Inicializar());
            ComandoFinalizar = new SynchronizedCommand(() => Controlador.Finalizar());

            // No PropertyChanged is raised here because no page listens yet. OnRunAsync announces
            // the content shown.
            EnumTiposDeTelas = EnumTiposDeTelas.Configuracao;
            ConteudoAtual = configuracao;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The planting controller's application model: controller, device session, job, readings and figures.</summary>
        public ModeloAplicacaoControladorPlantioDeMudas ModeloAplicacaoControladorPlantioDeMudas { get; }

        /// <summary>Vehicles, controllers and telemetry layers of the machine.</summary>
        public MonitorDispositivos MonitorDispositivos { get; }

        public ObservableCollection<IModeloApresentacaoConteudoPrincipal> ConteudosPrincipais { get; }

        public IModeloApresentacaoConteudoPrincipal ConteudoAtual { get; private set; }

        public EnumTiposDeTelas EnumTiposDeTelas { get; private set; }

        public ICommand ExibirConfiguracao { get; }

        public ICommand ExibirOperacao { get; }

        public ICommand ExibirNavegacao { get; }

        public ICommand ExibirRelatorio { get; }

        public ICommand Sair { get; }

        /// <summary>Switches the controller on when it is off, off when it is on (a SynchronizedCommand).</summary>
        public ICommand ComandoAlteraStatus { get; }

        public ICommand BotaoPower { get; protected set; }

        public ICommand BotaoMarcar { get; }

        public ICommand ExibirTrabalho { get; }

        /// <summary>Starts the work on the controller.</summary>
        public ICommand ComandoInicializar { get; }

        /// <summary>Finishes the work on the controller.</summary>
        public ICommand ComandoFinalizar { get; }

        /// <summary>The context the module runs in: its contents open their screens through it (null when it is not running).</summary>
        internal PresentationExecutionContext ContextoDeExecucao => IsRunning ? Context : null;

        protected ControladorPlantioDeMudas Controlador => ModeloAplicacaoControladorPlantioDeMudas.Controlador;

        protected override Task OnRunAsync(SessaoDoDispositivo input)
        {
            SessaoDoDispositivo sessao = ModeloAplicacaoControladorPlantioDeMudas.SessaoDoDispositivo;
            // Only the job identity is copied into the module's own session; the session object
            // itself is kept. A null input, or the module's own session, changes nothing.
            if (input != null && input != sessao)
            {
                sessao.IdentidadeTrabalho = input.IdentidadeTrabalho;
            }
            // The page listens from now on: let it build the side bar of the content shown.
            OnPropertyChanged(nameof(EnumTiposDeTelas));
            return Task.CompletedTask;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Exibir(EnumTiposDeTelas tela)
        {
            EnumTiposDeTelas = tela;
            ConteudoAtual = conteudos[tela];
        }

        private void AlterarStatus()
        {
            // The choice depends on Ligado at the moment the command runs, so each press reverses
            // the current state.
            if (Controlador.Ligado)
            {
                Controlador.Desligar();
            }
            else
            {
                Controlador.Ligar();
            }
        }

        private void CarregarTrabalho()
        {
            ModeloAplicacaoControladorPlantioDeMudas modelo = ModeloAplicacaoControladorPlantioDeMudas;
            // The job loads only when the session names one and none is loaded yet. Once a job is
            // loaded, further presses do nothing.
            if (modelo.SessaoDoDispositivo.IdentidadeTrabalho != null && modelo.TrabalhoSelecionado == null)
            {
                modelo.ComandoCarregarTrabalho.Execute(null);
            }
        }
    }
}
