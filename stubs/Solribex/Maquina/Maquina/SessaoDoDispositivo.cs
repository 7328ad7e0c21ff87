// Stand-in for Solribex.Maquina: the device's work session (which job it works on).
using System;
using Solribex.Maquina.Controladores.ModeloApresentacao;

namespace Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados
{
    public class SessaoDoDispositivo : ObjetoObservavel
    {
        private Guid? identidadeTrabalho;

        public Guid? IdentidadeTrabalho
        {
            get => identidadeTrabalho;
            set => Definir(ref identidadeTrabalho, value);
        }
    }
}
