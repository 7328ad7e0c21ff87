// Stand-in for the maker's common library (Solribex.Common): namespaces imported by the app's code-built variants without using any of their types.
namespace Solribex.Common.Observable
{
    internal static class Marcador
    {
    }
}
