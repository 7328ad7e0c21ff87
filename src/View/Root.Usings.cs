using Solribex.Archtecture.Layers;
using Xamarin.Forms;
using Solribex.Presentation.View.Components.View.Popup;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View.Screen.Progress;
using System;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Geolocalizacao;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Archtecture.Layers.CrossTask;
using Solribex.Archtecture.Layers.Interface.Infrastructure;
using Solribex.Archtecture.Layers.Interface.PRM.Control;
using Solribex.Archtecture.Layers.Interface.PRM.View.Base;
using Solribex.Archtecture.Layers.Interface.Report;
using Solribex.Archtecture.Layers.Interface.Report.Base;
using Solribex.Archtecture.Layers.Interface.Repository;
using Solribex.Archtecture.Layers.Repository;
using Solribex.Maquina.Cadastro.ControladorDominio.Mensagens;
using Solribex.Presentation.UI.Control;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Screen.Alert;
using Solribex.Presentation.View.Screen.Button;
using Solribex.Presentation.View.Screen.Map;
using Solribex.Presentation.View.Screen.Notification;
using Solribex.Presentation.View.Screen.Progress;
using Solribex.Presentation.View.Screen.SubMenu;
using Solribex.Presentation.View.Screen.Success;
using Solribex.Presentation.View.Screen.Text;
using Solribex.Presentation.View.Screen.Text.Base;
using Solribex.Presentation.View.Screen.Weather;
using Solribex.Presentation.View.Screen.WebView;
using Solribex.Presentation.View.Screen.WebView.Base;
using Solribex.Presentation.View.Tool;
using Solribex.Presentation.View.XamarinFormsContext.Popup;
using Solribex.Presentation.View.XamarinFormsContext.Screen.Progress;
using Solribex.Presentation.View.XamarinFormsContext.Screen.TextInfo.Base;
using Solribex.Presentation.View.XamarinFormsContext.View;
using Solribex.Presentation.View.XamarinFormsContext.WebView;
using Solribex.Presentation.View.XamarinFormsContext.WebView.Base;
using Solribex.Presentation.View.WebView.Base;


using System;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Archtecture.Layers.Interface.Infrastructure;
using Solribex.Archtecture.Layers.Interface.PRM.Control;
using Solribex.Archtecture.Layers.CrossTask;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Presentation.View.Screen.Button;
using Solribex.Presentation.View.Screen.Notification;
using Solribex.Presentation.View.Screen.Text;
using Solribex.Presentation.View.Screen.Alert;
using Solribex.Presentation.View.Screen.Weather;
using Solribex.Presentation.View.XamarinFormsContext.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Maquina.Cadastro.ControladorDominio.Mensagens;
using Solribex.Presentation.View.Screen.SubMenu;
using Solribex.Presentation.View.Tool;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View.Screen.Success;
using Solribex.Archtecture.Layers.Interface.Report;
using Solribex.Archtecture.Layers.Interface.Report.Base;
using System;
using Solribex.Presentation.View.Screen.Map;
using Solribex.Presentation.View.WebView.Base;
using Solribex.Archtecture.Layers.Repository;

using Solribex.Presentation.View.Screen.Text.Base;
using Solribex.Presentation.View.XamarinFormsContext.Screen.TextInfo.Base;
using Solribex.Archtecture.Layers.Interface.Repository;
using Solribex.Archtecture.Layers.Repository;
using Solribex.Archtecture.Layers.Interface.PRM.View.Base;
using Solribex.Presentation.View.Screen.WebView;
using Solribex.Presentation.View.XamarinFormsContext.WebView;
using Solribex.Presentation.View.Screen.WebView.Base;
using Solribex.Presentation.View.XamarinFormsContext.WebView.Base;
using Solribex.Presentation.View.XamarinFormsContext.Screen.Progress;
using Solribex.Presentation.View.XamarinFormsContext.Popup;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>
    {

    }
}
