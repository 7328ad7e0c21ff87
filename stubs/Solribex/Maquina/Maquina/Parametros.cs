// Stand-in for Solribex.Maquina: the application parameters and targets sent to the planting controller.
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloPlantioDeMudas.TiposControlador;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Controladores
{
    public class Parametros : ObjetoObservavel
    {
        private IdentidadeTipoControladorPlantioDeMudas tipoControlador = IdentidadeTipoControladorPlantioDeMudas.MarcadorDeCovas;
        private double distanciaEntreLinhas = 3.0;
        private double distanciaEntreGpsEMarcador = 1.5;
        private float tempoDeAcionamentoMicrossegundo = 500000f;
        private double distanciaEntreCovasEmMetrosNoDoseTeorica = 2.0;
        private double distanciaEntreCovasEmLinhasNaDoseTeorica = 3.0;
        private int enderecoMicrocontrolador = 1;
        private int enderecoComponente = 1;

        public IdentidadeTipoControladorPlantioDeMudas TipoControlador { get => tipoControlador; set => Definir(ref tipoControlador, value); }

        /// <summary>Row spacing (working width), metres.</summary>
        public double DistanciaEntreLinhas { get => distanciaEntreLinhas; set => Definir(ref distanciaEntreLinhas, value); }

        /// <summary>GPS antenna to marker (or sensor), metres.</summary>
        public double DistanciaEntreGpsEMarcador { get => distanciaEntreGpsEMarcador; set => Definir(ref distanciaEntreGpsEMarcador, value); }

        /// <summary>Piston actuation time, microseconds.</summary>
        public float TempoDeAcionamentoMicrossegundo { get => tempoDeAcionamentoMicrossegundo; set => Definir(ref tempoDeAcionamentoMicrossegundo, value); }

        /// <summary>Theoretical spacing between holes, metres.</summary>
        public double DistanciaEntreCovasEmMetrosNoDoseTeorica { get => distanciaEntreCovasEmMetrosNoDoseTeorica; set => Definir(ref distanciaEntreCovasEmMetrosNoDoseTeorica, value); }

        /// <summary>Theoretical spacing between rows, metres.</summary>
        public double DistanciaEntreCovasEmLinhasNaDoseTeorica { get => distanciaEntreCovasEmLinhasNaDoseTeorica; set => Definir(ref distanciaEntreCovasEmLinhasNaDoseTeorica, value); }

        /// <summary>Bus address of the main electronic module.</summary>
        public int EnderecoMicrocontrolador { get => enderecoMicrocontrolador; set => Definir(ref enderecoMicrocontrolador, value); }

        /// <summary>Bus address of the valve.</summary>
        public int EnderecoComponente { get => enderecoComponente; set => Definir(ref enderecoComponente, value); }

        public Parametros Clone()
        {
            var copia = new Parametros();
            copia.CopiarDe(this);
            return copia;
        }

        public void CopiarDe(Parametros origem)
        {
            TipoControlador = origem.TipoControlador;
            DistanciaEntreLinhas = origem.DistanciaEntreLinhas;
            DistanciaEntreGpsEMarcador = origem.DistanciaEntreGpsEMarcador;
            TempoDeAcionamentoMicrossegundo = origem.TempoDeAcionamentoMicrossegundo;
            DistanciaEntreCovasEmMetrosNoDoseTeorica = origem.DistanciaEntreCovasEmMetrosNoDoseTeorica;
            DistanciaEntreCovasEmLinhasNaDoseTeorica = origem.DistanciaEntreCovasEmLinhasNaDoseTeorica;
            EnderecoMicrocontrolador = origem.EnderecoMicrocontrolador;
            EnderecoComponente = origem.EnderecoComponente;
        }
    }

    /// <summary>A target band: maximum, minimum and allowed deviation.</summary>
    public class Meta : ObjetoObservavel
    {
        private float maximo;
        private float minimo;
        private float desvio;

        public Meta(float maximo, float minimo, float desvio)
        {
            this.maximo = maximo;
            this.minimo = minimo;
            this.desvio = desvio;
        }

        public float Maximo { get => maximo; set => Definir(ref maximo, value); }

        public float Minimo { get => minimo; set => Definir(ref minimo, value); }

        public float Desvio { get => desvio; set => Definir(ref desvio, value); }

        public Meta Clone() => new Meta(Maximo, Minimo, Desvio);

        public void CopiarDe(Meta origem)
        {
            Maximo = origem.Maximo;
            Minimo = origem.Minimo;
            Desvio = origem.Desvio;
        }
    }

    public class MetasSensor
    {
        public MetasSensor()
            : this(new Meta(8f, 4f, 1f), new Meta(2f, 1f, 0.5f), new Meta(10f, 5f, 1f))
        {
        }

        private MetasSensor(Meta velocidade, Meta rendimento, Meta areaTrabalhada)
        {
            Velocidade = velocidade;
            Rendimento = rendimento;
            AreaTrabalhada = areaTrabalhada;
        }

        /// <summary>Speed targets, km/h.</summary>
        public Meta Velocidade { get; }

        /// <summary>Yield targets, ha/h.</summary>
        public Meta Rendimento { get; }

        /// <summary>Worked-area targets, ha.</summary>
        public Meta AreaTrabalhada { get; }

        public MetasSensor Clone() => new MetasSensor(Velocidade.Clone(), Rendimento.Clone(), AreaTrabalhada.Clone());

        public void CopiarDe(MetasSensor origem)
        {
            Velocidade.CopiarDe(origem.Velocidade);
            Rendimento.CopiarDe(origem.Rendimento);
            AreaTrabalhada.CopiarDe(origem.AreaTrabalhada);
        }
    }

    /// <summary>The device that controls the application: holds its parameters.</summary>
    public class DispositivoControlandoParametroTpAplicacao
    {
        public DispositivoControlandoParametroTpAplicacao()
            : this(new Parametros())
        {
        }

        private DispositivoControlandoParametroTpAplicacao(Parametros parametros)
        {
            Parametros = parametros;
        }

        public Parametros Parametros { get; }

        public DispositivoControlandoParametroTpAplicacao Clone() => new DispositivoControlandoParametroTpAplicacao(Parametros.Clone());
    }

    /// <summary>The device that applies: holds the targets of its sensors.</summary>
    public class DispositivoAplicandoParametroTpAplicacao
    {
        public DispositivoAplicandoParametroTpAplicacao()
            : this(new MetasSensor())
        {
        }

        private DispositivoAplicandoParametroTpAplicacao(MetasSensor metasSensor)
        {
            MetasSensor = metasSensor;
        }

        public MetasSensor MetasSensor { get; }

        public DispositivoAplicandoParametroTpAplicacao Clone() => new DispositivoAplicandoParametroTpAplicacao(MetasSensor.Clone());
    }
}
