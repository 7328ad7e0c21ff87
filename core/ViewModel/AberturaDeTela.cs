using System;
using System.Threading.Tasks;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel
{
    /// <summary>Opens a screen through the context of the screen that asks for it, with the state of the button that opened it.</summary>
    internal sealed class AberturaDeTela
    {
        private readonly Action<EstadosDoBotao> definirEstado;
        private bool aberta;

        public AberturaDeTela(Action<EstadosDoBotao> definirEstado = null)
        {
            this.definirEstado = definirEstado ?? (estado => { });
        }

        /// <summary>Runs <paramref name="tela"/> to its end; the button shows Pressionado meanwhile. Does nothing if it is open already or there is no context.</summary>
        public async Task AbrirAsync(PresentationExecutionContext contexto, LifecycleStep<Void, Void> tela, Func<Task> antes = null)
        {
            if (aberta || contexto == null)
            {
                return;
            }
            aberta = true;
            definirEstado(EstadosDoBotao.Pressionado);
            try
            {
                if (antes != null)
                {
                    await antes();
                }
                await contexto.RunAsync(tela, Void.Value);
            }
            finally
            {
                aberta = false;
                definirEstado(EstadosDoBotao.NormalDesabilitado);
            }
        }
    }
}
