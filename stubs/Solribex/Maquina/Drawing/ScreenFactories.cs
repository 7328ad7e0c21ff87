// Stand-in for Solribex.Drawing: the drawing engine's screen factories (nothing is drawn in this build).
using Solribex.Drawing.Application.Screens.SinglePrecision;

namespace Solribex.Drawing.Application.Screens.SinglePrecision
{
    public class SinglePrecisionScreenFactory
    {
    }
}

namespace Solribex.Drawing.Engine.SkiaSharp.Screens.DoublePrecision
{
    public class SkiaDoublePrecisionScreenFactory
    {
    }
}

// Namespaces the app's files import without using a type of theirs.
namespace Solribex.Drawing.Application.Screens
{
    public static class ScreensNamespace
    {
    }
}

namespace Solribex.Drawing.Application.Base
{
    public static class BaseNamespace
    {
    }
}

namespace Solribex.Drawing.Controller.Presenter.Screens.Dialog.Georeferencing.SinglePrecision
{
    public static class DialogNamespace
    {
    }
}

namespace Solribex.Drawing.Application.Screens.Pickers
{
    public static class PickersNamespace
    {
    }
}
