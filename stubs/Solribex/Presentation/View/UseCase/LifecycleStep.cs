// Stand-in for the maker's presentation library (Solribex.Presentation.View.UseCase): presenter contracts.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Solribex.Presentation.View.UseCase
{
    /// <summary> Um passo do ciclo de vida: roda com uma entrada e termina com uma saída. </summary>
    public interface LifecycleStep<TIn, TOut>
    {
        Task<TOut> RunAsync(TIn input, PresentationExecutionContext context, CancellationToken cancellationToken = default);
    }

    /// <summary> Uma tela (página mais modelo de apresentação) que o contexto de execução exibe. </summary>
    public interface PresenterBase<TModel, TIn, TOut> : LifecycleStep<TIn, TOut>, IDisposable, PresenterHandle
    {
        TModel ModeloApresentacao { get; }
    }
}
