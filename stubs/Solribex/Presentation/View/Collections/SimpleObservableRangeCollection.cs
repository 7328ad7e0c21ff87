// Stand-in for the maker's presentation library (Solribex.Presentation.View.Collections): observable collection.
using System.Collections.ObjectModel;

namespace Solribex.Presentation.View.Collections
{
    public class SimpleObservableRangeCollection<T> : ObservableCollection<T>
    {
    }
}
