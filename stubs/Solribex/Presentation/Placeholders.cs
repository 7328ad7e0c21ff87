// Stand-in for the maker's presentation libraries: namespaces the app imports without using any of their types (one internal type each so the using compiles).
namespace Solribex.Presentation.View.Binding.FromModel
{
    internal static class Marcador
    {
    }
}

namespace Solribex.Presentation.View.Binding.ToModel
{
    internal static class Marcador
    {
    }
}

namespace Solribex.Presentation.View.Navigate
{
    internal static class Marcador
    {
    }
}

namespace Solribex.Presentation.View.Layout.XamarinForms.Popup
{
    internal static class Marcador
    {
    }
}

namespace Solribex.Presentation.View.Layout.XamarinForms.Apresentacao
{
    internal static class Marcador
    {
    }
}

namespace Solribex.Presentation.View.XamarinForms.Controls
{
    internal static class Marcador
    {
    }
}

namespace Solribex.Presentation.View.XamarinForms.Extensions
{
    internal static class Marcador
    {
    }
}

namespace Solribex.Presentation.View.CustomForms
{
    internal static class Marcador
    {
    }
}

namespace Solribex.Presentation.ViewModel.Model.Extensions
{
    internal static class Marcador
    {
    }
}

namespace Solribex.Presentation.View.Vocabulary
{
    internal static class Marcador
    {
    }
}
