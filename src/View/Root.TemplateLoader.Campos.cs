/*
 * Declares an object array and a Root reference as internal fields of the private nested
 * TemplateLoader class inside the Root page.
 */
using System;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Solribex.Drawing.Application.Screens.SinglePrecision;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View
{
    
    public partial class Root: ContentPage, PresenterBase<RootViewModel, (SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>, LifecycleStep<(SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>, IDisposable, PresenterHandle
    {
        private sealed partial class TemplateLoader {
            /// <summary>
            /// Holds null until assigned, since nothing shown here initializes it.
            /// </summary>
            internal object[] parentValues;
            /// <summary>
            /// Holds null until assigned; nothing here ties it to the enclosing Root instance.
            /// </summary>
            internal Root root;
        }
    }
}
