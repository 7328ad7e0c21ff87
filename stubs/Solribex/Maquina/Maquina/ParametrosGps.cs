// Stand-in for Solribex.Maquina: the settings of the GPS receiver sent to the planting controller.
namespace Solribex.Maquina.Controladores.ModeloApresentacao.Controladores
{
    public class ParametrosGps : ObjetoObservavel
    {
        private string tipoAntena = "Simulado";
        private string nomeDaPortaSerial = "COM1";
        private int baudrate = 115200;
        private int enderecoAntena = 1;

        /// <summary>Kind of antenna (or simulation) the receiver uses.</summary>
        public string TipoAntena { get => tipoAntena; set => Definir(ref tipoAntena, value); }

        public string NomeDaPortaSerial { get => nomeDaPortaSerial; set => Definir(ref nomeDaPortaSerial, value); }

        /// <summary>Bits per second of the serial port.</summary>
        public int Baudrate { get => baudrate; set => Definir(ref baudrate, value); }

        /// <summary>Address (ID) of the antenna.</summary>
        public int EnderecoAntena { get => enderecoAntena; set => Definir(ref enderecoAntena, value); }

        public ParametrosGps Clone()
        {
            var copia = new ParametrosGps();
            copia.CopiarDe(this);
            return copia;
        }

        public void CopiarDe(ParametrosGps origem)
        {
            TipoAntena = origem.TipoAntena;
            NomeDaPortaSerial = origem.NomeDaPortaSerial;
            Baudrate = origem.Baudrate;
            EnderecoAntena = origem.EnderecoAntena;
        }
    }
}
