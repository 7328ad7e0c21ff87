/*
 * Chooses the root screen's template from a screen state: Configuracao, Operacao or Navegacao. A
 * state value with no case throws InvalidOperationException instead of falling back. An item that
 * is not that state type, null included, falls back to the Operacao template.
 */
using System;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.Core.Estados;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.TemplateSelector
{
    public class RootTemplateSelector : DataTemplateSelector
    {
        public DataTemplate Operacao { get; set; }
        public DataTemplate Configuracao { get; set; }
        public DataTemplate Navegacao { get; set; }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is EnumTelaRoot state)
            {
                switch (state)
                {
                    case EnumTelaRoot.Configuracao:
                        {
                            return Configuracao;
                        }
                    case EnumTelaRoot.Operacao:
                        {
                            return Operacao;
                        }
                    case EnumTelaRoot.Navegacao:
                        {
                            return Navegacao;
                        }
                    // Reached only by values outside the three named cases, so adding a screen
                    // state without a case here makes template selection throw.
                    default:
                        {
                            throw new InvalidOperationException("Template não encontrado");
                        }
                }
            }
            else
            {
                // A null or non-state item shows the operation screen.
                return Operacao;
            }
        }
    }
}
