// Stand-in for Solribex.Maquina: the application model of the seedling-planting controller (what the app shows
// of the device: its readings, the figures derived from them, the live parameters and the job).
using System;
using System.ComponentModel;
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloApresentacao.Controladores;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Mathematics.Model.Dimensions.Speed;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.ModuloPlantioDeMudas
{
    public class ModeloAplicacaoControladorPlantioDeMudas : ObjetoObservavel
    {
        private Trabalho trabalhoSelecionado;
        private bool perspectiveMode;

        public ModeloAplicacaoControladorPlantioDeMudas(ControladorPlantioDeMudas controlador)
        {
            Controlador = controlador;
            Sensores = new SensoresPlantioDeMudas(this);
            Indicadores = new IndicadoresPlantioDeMudas(this);
            ComandoCarregarTrabalho = new Comando(CarregarTrabalho);
            ComandoAlteraParametro = new Comando(() => Controlador.EnviarParametrosAsync(DispositivoControlandoParametroTpAplicacao.Parametros));
            controlador.PropertyChanged += (s, e) => AoMudar(e.PropertyName);
            controlador.StatusSensorPosicao.PropertyChanged += (s, e) => AoMudar(e.PropertyName);
            DispositivoControlandoParametroTpAplicacao.Parametros.PropertyChanged += (s, e) => AoMudar(e.PropertyName);
        }

        public ControladorPlantioDeMudas Controlador { get; }

        public SessaoDoDispositivo SessaoDoDispositivo { get; } = new SessaoDoDispositivo();

        public Trabalho TrabalhoSelecionado { get => trabalhoSelecionado; set => Definir(ref trabalhoSelecionado, value); }

        /// <summary>Loads the job named by the device session.</summary>
        public ICommand ComandoCarregarTrabalho { get; }

        /// <summary>Sends the live application parameters to the controller.</summary>
        public ICommand ComandoAlteraParametro { get; }

        /// <summary>Live GPS receiver settings.</summary>
        public ParametrosGps ParametrosGps { get; } = new ParametrosGps();

        /// <summary>Map seen in perspective (3D) rather than from above (2D).</summary>
        public bool PerspectiveMode { get => perspectiveMode; set => Definir(ref perspectiveMode, value); }

        /// <summary>Live application parameters (what the controller was last told).</summary>
        public DispositivoControlandoParametroTpAplicacao DispositivoControlandoParametroTpAplicacao { get; } = new DispositivoControlandoParametroTpAplicacao();

        /// <summary>Live sensor targets.</summary>
        public DispositivoAplicandoParametroTpAplicacao DispositivoAplicandoParametroTpAplicacao { get; } = new DispositivoAplicandoParametroTpAplicacao();

        public SensoresPlantioDeMudas Sensores { get; }

        public IndicadoresPlantioDeMudas Indicadores { get; }

        public double DistanceToLine => Controlador.DistanceToLine;

        public int LineNumber => Controlador.LineNumber;

        public int ArrowOn => Controlador.ArrowOn;

        private void CarregarTrabalho()
        {
            Guid? identidade = SessaoDoDispositivo.IdentidadeTrabalho;
            TrabalhoSelecionado = identidade == null ? null : new Trabalho(identidade.Value);
        }

        private void AoMudar(string propriedade)
        {
            if (propriedade == nameof(ControladorPlantioDeMudas.NumeroDoTrabalho))
            {
                // The device names its job by number; the session keeps it as an identity.
                int numero = Controlador.NumeroDoTrabalho;
                SessaoDoDispositivo.IdentidadeTrabalho = numero == 0 ? (Guid?)null : new Guid(numero, 0, 0, new byte[8]);
            }
            if (propriedade == nameof(DistanceToLine) || propriedade == nameof(LineNumber) || propriedade == nameof(ArrowOn))
            {
                Notificar(propriedade);
            }
            Sensores.Atualizar();
            Indicadores.Atualizar();
        }

        private sealed class Comando : ICommand
        {
            private readonly Action executar;

            public Comando(Action executar)
            {
                this.executar = executar;
            }

            public event EventHandler CanExecuteChanged { add { } remove { } }

            public bool CanExecute(object parameter) => true;

            public void Execute(object parameter) => executar();
        }
    }

    public class Trabalho
    {
        public Trabalho(Guid identidade)
        {
            Identidade = identidade;
        }

        public Guid Identidade { get; }

        public override string ToString() => Identidade.ToString();
    }

    /// <summary>What the controller's sensors measure.</summary>
    public class SensoresPlantioDeMudas : ObjetoObservavel
    {
        private readonly ModeloAplicacaoControladorPlantioDeMudas modelo;
        private KilometrePerHour velocidade;
        private double distanciaReal;
        private double distanciaTeorica;

        internal SensoresPlantioDeMudas(ModeloAplicacaoControladorPlantioDeMudas modelo)
        {
            this.modelo = modelo;
            Atualizar();
        }

        /// <summary>Ground speed, km/h.</summary>
        public KilometrePerHour Velocidade { get => velocidade; private set => Definir(ref velocidade, value); }

        /// <summary>Real spacing between holes: distance travelled ÷ holes, metres.</summary>
        public double DistanciaReal { get => distanciaReal; private set => Definir(ref distanciaReal, value); }

        /// <summary>Theoretical spacing between holes (the dose teórica), metres.</summary>
        public double DistanciaTeorica { get => distanciaTeorica; private set => Definir(ref distanciaTeorica, value); }

        internal void Atualizar()
        {
            ControladorPlantioDeMudas controlador = modelo.Controlador;
            Velocidade = controlador.StatusSensorPosicao.Velocidade;
            DistanciaReal = controlador.QuantidadeDeCovas == 0 ? 0 : controlador.DistanciaPercorrida / controlador.QuantidadeDeCovas;
            DistanciaTeorica = modelo.DispositivoControlandoParametroTpAplicacao.Parametros.DistanciaEntreCovasEmMetrosNoDoseTeorica;
        }
    }

    /// <summary>Work figures of the controller.</summary>
    public class IndicadoresPlantioDeMudas : ObjetoObservavel
    {
        private readonly ModeloAplicacaoControladorPlantioDeMudas modelo;
        private double areaTrabalhada;
        private double produtividade;
        private long quantidadeDePontos;
        private double quantidadeDePontosPorHa;
        private double areaAplicada;
        private double areaSemPecorrer;
        private double translado;
        private double totalHa;

        internal IndicadoresPlantioDeMudas(ModeloAplicacaoControladorPlantioDeMudas modelo)
        {
            this.modelo = modelo;
            Atualizar();
        }

        /// <summary>Distance travelled × row spacing ÷ 10 000, ha.</summary>
        public double AreaTrabalhada { get => areaTrabalhada; private set => Definir(ref areaTrabalhada, value); }

        /// <summary>Worked area ÷ hours worked, ha/h.</summary>
        public double Produtividade
        {
            get => produtividade;
            private set
            {
                if (Definir(ref produtividade, value))
                {
                    Notificar(nameof(Rendimento));
                }
            }
        }

        /// <summary>Same as <see cref="Produtividade"/>, ha/h.</summary>
        public double Rendimento => Produtividade;

        /// <summary>Holes marked.</summary>
        public long QuantidadeDePontos { get => quantidadeDePontos; private set => Definir(ref quantidadeDePontos, value); }

        /// <summary>Holes ÷ worked area, per ha.</summary>
        public double QuantidadeDePontosPorHa { get => quantidadeDePontosPorHa; private set => Definir(ref quantidadeDePontosPorHa, value); }

        public double AreaAplicada { get => areaAplicada; private set => Definir(ref areaAplicada, value); }

        public double AreaSemPecorrer { get => areaSemPecorrer; private set => Definir(ref areaSemPecorrer, value); }

        /// <summary>Metres.</summary>
        public double Translado { get => translado; private set => Definir(ref translado, value); }

        public double TotalHa { get => totalHa; private set => Definir(ref totalHa, value); }

        internal void Atualizar()
        {
            ControladorPlantioDeMudas controlador = modelo.Controlador;
            AreaTrabalhada = controlador.DistanciaPercorrida * modelo.DispositivoControlandoParametroTpAplicacao.Parametros.DistanciaEntreLinhas / 10000.0;
            Produtividade = controlador.HorasTrabalhadas > 0 ? AreaTrabalhada / controlador.HorasTrabalhadas : 0;
            QuantidadeDePontos = controlador.QuantidadeDeCovas;
            QuantidadeDePontosPorHa = AreaTrabalhada > 0 ? QuantidadeDePontos / AreaTrabalhada : 0;
            AreaAplicada = controlador.AreaAplicada;
            AreaSemPecorrer = controlador.AreaSemPecorrer;
            Translado = controlador.Translado;
            TotalHa = controlador.TotalHa;
        }
    }
}
