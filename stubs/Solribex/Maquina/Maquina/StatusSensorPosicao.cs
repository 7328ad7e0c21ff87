// Stand-in for Solribex.Maquina: the status of a position sensor (GPS receiver).
using System;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Geographic;

namespace Solribex.Maquina.Controladores.ModeloApresentacao
{
    public class StatusSensorPosicao : ObjetoObservavel
    {
        private DateTime dataHora;
        private GeographicPosition posicao = new GeographicPosition(default, default);
        private double altitude;
        private KilometrePerHour velocidade;
        private double heading;
        private int numSatelites;
        private double pDop;
        private int qualidade;

        public DateTime DataHora { get => dataHora; set => Definir(ref dataHora, value); }

        public GeographicPosition Posicao { get => posicao; set => Definir(ref posicao, value); }

        /// <summary>Metres.</summary>
        public double Altitude { get => altitude; set => Definir(ref altitude, value); }

        public KilometrePerHour Velocidade { get => velocidade; set => Definir(ref velocidade, value); }

        /// <summary>Degrees from north.</summary>
        public double Heading { get => heading; set => Definir(ref heading, value); }

        public int NumSatelites { get => numSatelites; set => Definir(ref numSatelites, value); }

        public double PDop { get => pDop; set => Definir(ref pDop, value); }

        /// <summary>Fix quality (0 none, 1 GPS, 2 DGPS, 4 RTK…).</summary>
        public int Qualidade { get => qualidade; set => Definir(ref qualidade, value); }
    }

    public class StatusDispositivo
    {
        public StatusDispositivo(StatusSensorPosicao statusSensorPosicao)
        {
            StatusSensorPosicao = statusSensorPosicao;
        }

        public StatusSensorPosicao StatusSensorPosicao { get; }
    }

    /// <summary>A working device (vehicle) seen by the monitor.</summary>
    public class DispositivoTrabalhando
    {
        public DispositivoTrabalhando(string nome, StatusDispositivo status)
        {
            Nome = nome;
            Status = status;
        }

        public string Nome { get; }

        public StatusDispositivo Status { get; }

        public override string ToString() => Nome;
    }
}
