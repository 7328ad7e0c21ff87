/*
 * Code-behind for a compiled XAML resource dictionary; the constructor loads its XAML-defined
 * entries into the dictionary.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.EstilosDaAplicacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Cores : ResourceDictionary
    {
        public Cores()
        {
            this.InitializeComponent();
        }
    }
}
