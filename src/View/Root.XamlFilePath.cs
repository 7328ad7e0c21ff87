using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.View;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.Dependencia;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Drawing.Application.Calculator;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Drawing.Application.Screens.Map.Presenter;
using Solribex.Aplicacao.Login.Aplicacao.Session;
using Solribex.Presentation.View.XamarinForms.Renderers;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Drawing.Application.Screens.Map;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Input;
using Solribex.Drawing.Application.Screens.SinglePrecision.Impl;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.PlatformEvents;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Services;
using Solribex.Presentation.View.Components.XamarinForms.Application.Manager;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.Menu;
using PropertyChanged;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View
{
    [XamlFilePath("View\\Root.xaml")]
    public partial class Root : ContentPage,
        PresenterBase<
            Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel.RootViewModel,
            (Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario, bool, Solribex.Drawing.Application.Screens.SinglePrecision.SinglePrecisionScreenFactory),
            Void
        >,
        LifecycleStep<
            (Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario, bool, Solribex.Drawing.Application.Screens.SinglePrecision.SinglePrecisionScreenFactory),
            Void
        >,
        System.IDisposable,
        PresenterHandle
    {
    }
}
