using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Conversor;
using PropertyChanged;
using System.CodeDom.Compiler;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Model;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.TemplateSelector;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [AddINotifyPropertyChangedInterface]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario sessaoUsuario, bool continuarJornada, SinglePrecisionScreenFactory screenFactory), Void>, LifecycleStep<(Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario sessaoUsuario, bool continuarJornada, SinglePrecisionScreenFactory screenFactory), Void>, System.IDisposable, Solribex.Presentation.View.PresenterHandle
    {


        string Solribex.Presentation.View.PresenterHandle.Title { get => this.Title; }
    }
}
