using Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Comandos;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.DependencyInjecton;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Drawing.Conversores.ElementosModelo;
using Solribex.Infraestrutura.MasterData.Servidor.Consulta.Frames;
using Solribex.Infraestrutura.Plataforms;
using Solribex.Maquina.Cadastro.Dominio.Controlador.Mensagens;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Screens;
using Solribex.Presentation.View.UseCase;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Infraestrutura.Plataforms.Recursos;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>
    {

    }
}
