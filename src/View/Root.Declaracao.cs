using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using PropertyChanged;
using System;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Layout.XamarinForms.Abstraction;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>, LifecycleStep<(SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>, IDisposable, PresenterHandle
    {

    }
}
