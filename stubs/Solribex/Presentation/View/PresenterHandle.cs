// Stand-in for the maker's presentation library (Solribex.Presentation.View): presenter handle.
namespace Solribex.Presentation.View
{
    public interface PresenterHandle
    {
        string Title { get; }
    }
}
