using System;
using PropertyChanged;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Drawing.Application.Screens.SinglePrecision;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>, LifecycleStep<(SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>, IDisposable, PresenterHandle
    {
    }
}
