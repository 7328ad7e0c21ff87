// Stand-in for Solribex.Maquina: the seedling-planting controller (a device). It holds the readings it reports
// and the state the app's commands set; it simulates nothing. The host (or a test) feeds the readings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Geographic;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Controladores
{
    public class ControladorPlantioDeMudas : ObjetoObservavel
    {
        private static readonly HashSet<string> LeiturasDoGps = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Velocidade", "Latitude", "Longitude", "Altitude", "Heading", "NumSatelites", "PDop", "Qualidade"
        };

        private readonly List<string> comandosRecebidos = new List<string>();
        private readonly Dictionary<string, Action<double>> leituras;
        private bool ligado;
        private bool marcadorAcionado;
        private double distanciaPercorrida;
        private long quantidadeDeCovas;
        private double horasTrabalhadas;
        private double distanceToLine;
        private int lineNumber;
        private int arrowOn;
        private double areaAplicada;
        private double areaSemPecorrer;
        private double translado;
        private double totalHa;
        private int numeroDoTrabalho;
        private Parametros parametrosRecebidos;
        private MetasSensor metasRecebidas;
        private ParametrosGps parametrosGpsRecebidos;

        public ControladorPlantioDeMudas()
        {
            leituras = new Dictionary<string, Action<double>>(StringComparer.OrdinalIgnoreCase)
            {
                ["Velocidade"] = v => StatusSensorPosicao.Velocidade = new KilometrePerHour((float)v),
                ["Latitude"] = v => StatusSensorPosicao.Posicao = new GeographicPosition(new EarthArc(v), StatusSensorPosicao.Posicao.Longitude),
                ["Longitude"] = v => StatusSensorPosicao.Posicao = new GeographicPosition(StatusSensorPosicao.Posicao.Latitude, new EarthArc(v)),
                ["Altitude"] = v => StatusSensorPosicao.Altitude = v,
                ["Heading"] = v => StatusSensorPosicao.Heading = v,
                ["NumSatelites"] = v => StatusSensorPosicao.NumSatelites = (int)v,
                ["PDop"] = v => StatusSensorPosicao.PDop = v,
                ["Qualidade"] = v => StatusSensorPosicao.Qualidade = (int)v,
                ["DistanciaPercorrida"] = v => DistanciaPercorrida = v,
                ["QuantidadeDeCovas"] = v => QuantidadeDeCovas = (long)v,
                ["HorasTrabalhadas"] = v => HorasTrabalhadas = v,
                ["MarcadorAcionado"] = v => MarcadorAcionado = v != 0,
                ["DistanceToLine"] = v => DistanceToLine = v,
                ["LineNumber"] = v => LineNumber = (int)v,
                ["ArrowOn"] = v => ArrowOn = (int)v,
                ["AreaAplicada"] = v => AreaAplicada = v,
                ["AreaSemPecorrer"] = v => AreaSemPecorrer = v,
                ["Translado"] = v => Translado = v,
                ["TotalHa"] = v => TotalHa = v,
                ["Trabalho"] = v => NumeroDoTrabalho = (int)v,
            };
        }

        /// <summary>The device reports a reading (case ignored).</summary>
        public void Reportar(string leitura, double valor)
        {
            if (leitura == null || !leituras.TryGetValue(leitura, out Action<double> definir))
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                    "Leitura desconhecida '{0}'. Leituras: {1}.", leitura, string.Join(", ", leituras.Keys)), nameof(leitura));
            }
            definir(valor);
            if (LeiturasDoGps.Contains(leitura))
            {
                StatusSensorPosicao.DataHora = DateTime.Now;
            }
        }

        // Readings.

        /// <summary>GPS receiver of the machine: position, speed (km/h), satellites…</summary>
        public StatusSensorPosicao StatusSensorPosicao { get; } = new StatusSensorPosicao();

        /// <summary>Distance travelled while working, metres.</summary>
        public double DistanciaPercorrida { get => distanciaPercorrida; set => Definir(ref distanciaPercorrida, value); }

        /// <summary>Holes marked (or seedlings counted) so far.</summary>
        public long QuantidadeDeCovas { get => quantidadeDeCovas; set => Definir(ref quantidadeDeCovas, value); }

        /// <summary>Time worked, hours.</summary>
        public double HorasTrabalhadas { get => horasTrabalhadas; set => Definir(ref horasTrabalhadas, value); }

        /// <summary>Marker (piston) down.</summary>
        public bool MarcadorAcionado { get => marcadorAcionado; set => Definir(ref marcadorAcionado, value); }

        /// <summary>Guidance: distance to the line, metres.</summary>
        public double DistanceToLine { get => distanceToLine; set => Definir(ref distanceToLine, value); }

        /// <summary>Guidance: number of the current line.</summary>
        public int LineNumber { get => lineNumber; set => Definir(ref lineNumber, value); }

        /// <summary>Guidance: index of the lit arrow of the light bar.</summary>
        public int ArrowOn { get => arrowOn; set => Definir(ref arrowOn, value); }

        /// <summary>Area applied, ha.</summary>
        public double AreaAplicada { get => areaAplicada; set => Definir(ref areaAplicada, value); }

        /// <summary>Area of the job not yet covered, ha.</summary>
        public double AreaSemPecorrer { get => areaSemPecorrer; set => Definir(ref areaSemPecorrer, value); }

        /// <summary>Distance travelled in transit (not working), metres.</summary>
        public double Translado { get => translado; set => Definir(ref translado, value); }

        /// <summary>Total area of the job, ha.</summary>
        public double TotalHa { get => totalHa; set => Definir(ref totalHa, value); }

        /// <summary>Number of the job the device works on (0: none).</summary>
        public int NumeroDoTrabalho { get => numeroDoTrabalho; set => Definir(ref numeroDoTrabalho, value); }

        /// <summary>Serial ports the device found for the GPS receiver.</summary>
        public IReadOnlyList<string> PortasSeriaisDetectadas { get; } = new[] { "COM1", "COM2", "COM3", "COM4" };

        /// <summary>Bus addresses of the electronic modules the controller can use.</summary>
        public IReadOnlyList<int> EnderecosMicrocontrolador { get; } = new[] { 1, 2, 3, 4 };

        /// <summary>Bus addresses of the valves the controller can use.</summary>
        public IReadOnlyList<int> EnderecosComponente { get; } = new[] { 1, 2, 3, 4, 5, 6, 7, 8 };

        // State set by the app's commands.

        public bool Ligado { get => ligado; private set => Definir(ref ligado, value); }

        /// <summary>Copy of the last parameters received (null before any).</summary>
        public Parametros ParametrosRecebidos { get => parametrosRecebidos; private set => Definir(ref parametrosRecebidos, value); }

        /// <summary>Copy of the last targets received (null before any).</summary>
        public MetasSensor MetasRecebidas { get => metasRecebidas; private set => Definir(ref metasRecebidas, value); }

        /// <summary>Copy of the last GPS receiver settings received (null before any).</summary>
        public ParametrosGps ParametrosGpsRecebidos { get => parametrosGpsRecebidos; private set => Definir(ref parametrosGpsRecebidos, value); }

        /// <summary>
        /// Every command received, in order: "Ligar", "Desligar", "Marcar", "Inicializar", "Finalizar", "RealinharEsquerda",
        /// "RealinharCentro", "RealinharDireita", "EnviarParametros", "EnviarMetas", "EnviarParametrosGps".
        /// </summary>
        public IReadOnlyList<string> ComandosRecebidos => comandosRecebidos;

        public void Ligar()
        {
            Registrar("Ligar");
            Ligado = true;
        }

        public void Desligar()
        {
            Registrar("Desligar");
            Ligado = false;
        }

        /// <summary>Marks one hole (manual marking).</summary>
        public void Marcar()
        {
            Registrar("Marcar");
            QuantidadeDeCovas++;
        }

        /// <summary>Starts the work (Nenhum module).</summary>
        public void Inicializar()
        {
            Registrar("Inicializar");
        }

        /// <summary>Finishes the work (Nenhum module).</summary>
        public void Finalizar()
        {
            Registrar("Finalizar");
        }

        /// <summary>Moves the guidance line to the machine: its left side, centre or right side.</summary>
        public void Realinhar(LadoRealinhamento lado)
        {
            Registrar("Realinhar" + lado);
        }

        public Task EnviarParametrosAsync(Parametros parametros)
        {
            Registrar("EnviarParametros");
            ParametrosRecebidos = parametros.Clone();
            return Task.CompletedTask;
        }

        public Task EnviarMetasAsync(MetasSensor metas)
        {
            Registrar("EnviarMetas");
            MetasRecebidas = metas.Clone();
            return Task.CompletedTask;
        }

        public Task EnviarParametrosGpsAsync(ParametrosGps parametros)
        {
            Registrar("EnviarParametrosGps");
            ParametrosGpsRecebidos = parametros.Clone();
            return Task.CompletedTask;
        }

        private void Registrar(string comando)
        {
            comandosRecebidos.Add(comando);
            Notificar(nameof(ComandosRecebidos));
        }
    }

    public enum LadoRealinhamento
    {
        Esquerda,
        Centro,
        Direita
    }
}
