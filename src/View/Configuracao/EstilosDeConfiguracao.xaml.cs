/*
 * Code-behind for a XAML resource dictionary compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.Configuracao
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EstilosDeConfiguracao : ResourceDictionary
	{
		public EstilosDeConfiguracao()
		{
			// Loads the dictionary's entries from its XAML; without this call it stays empty.
			InitializeComponent();
		}
	}
}
