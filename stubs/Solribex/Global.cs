// Stand-in for the maker's presentation library (Solribex.Presentation.View): the global Void and TaskExtensions helpers.
using System.Threading.Tasks;

/// <summary> Ausência de valor: entrada e saída dos passos que não recebem nem devolvem nada. </summary>
public struct Void
{
    public static readonly Void Value;

    public override string ToString()
    {
        return "()";
    }
}

/// <summary> Aguarda uma tarefa no contexto de sincronização corrente. </summary>
public static class TaskExtensions
{
    public static Task<T> WithSync<T>(this Task<T> task)
    {
        return task;
    }
}
