using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PropertyChanged;

using System.Diagnostics.CodeAnalysis;

using System;


using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;


namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View

{
    public partial class Root : ContentPage, Solribex.Presentation.View.UseCase.PresenterBase<Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.RootViewModel, (Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario, bool, Solribex.Drawing.Application.Screens.SinglePrecision.SinglePrecisionScreenFactory) , Void>, Solribex.Presentation.View.UseCase.LifecycleStep<(Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario, bool, Solribex.Drawing.Application.Screens.SinglePrecision.SinglePrecisionScreenFactory) , Void>, System.IDisposable, Solribex.Presentation.View.PresenterHandle
    {

    }

}
