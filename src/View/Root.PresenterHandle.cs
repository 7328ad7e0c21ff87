/*
 * Gives the Root page the presenter handle's Title as an explicit interface member that reads
 * ContentPage.Title, so code holding Root only as a handle sees the page's current title.
 */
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
    public partial class Root : ContentPage
    {


        /// <summary>
        /// Getter only: through the handle the title can be read but not changed.
        /// </summary>
        string Solribex.Presentation.View.PresenterHandle.Title { get => this.Title; }
    }
}
