// Stand-in for the maker's presentation library (Solribex.Presentation.View): base of the presentation models (view models).
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Solribex.Presentation.View
{
    /// <summary>
    /// Modelo de apresentação que roda como um passo: <see cref="RunAsync"/> termina quando
    /// <see cref="Finish"/> ou <see cref="FinishWithError"/> é chamado (ou quando é cancelado).
    /// </summary>
    public abstract class PresentationModelBase<TIn, TOut>
    {
        private TaskCompletionSource<TOut> conclusao;

        protected PresentationExecutionContext Context { get; private set; }

        protected bool IsRunning => conclusao != null;

        public virtual async Task<TOut> RunAsync(TIn input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            var tarefa = new TaskCompletionSource<TOut>();
            conclusao = tarefa;
            Context = context;
            using (cancellationToken.Register(() => tarefa.TrySetCanceled(cancellationToken)))
            {
                try
                {
                    await OnRunAsync(input);
                    return await tarefa.Task;
                }
                finally
                {
                    if (conclusao == tarefa)
                    {
                        conclusao = null;
                    }
                }
            }
        }

        public Task<bool> Finish(TOut result)
        {
            var tarefa = conclusao;
            if (tarefa == null)
            {
                return Task.FromResult(false);
            }

            conclusao = null;
            return Task.FromResult(tarefa.TrySetResult(result));
        }

        public Task<bool> FinishWithError(Exception exception)
        {
            var tarefa = conclusao;
            if (tarefa == null)
            {
                return Task.FromResult(false);
            }

            conclusao = null;
            return Task.FromResult(tarefa.TrySetException(exception));
        }

        protected virtual Task OnRunAsync(TIn input)
        {
            return Task.CompletedTask;
        }
    }
}
