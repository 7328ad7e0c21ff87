/*
 * Finds the tapped element's position by adding X and Y up its parents until the page, measures
 * the content, and places it to the element's right or else ending at its left edge, lifted so its
 * bottom fits. The result is applied as a top-left margin before the content is laid out over the
 * whole pop-up.
 */
using System;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Georeferenciamento.Georeferencing.View.PopUp
{
    /// <summary>
    /// Coloca o pop-up ao lado do elemento tocado para abri-lo: à direita dele, ou à esquerda quando não cabe, dentro da tela.
    /// </summary>
    public static class PosicionamentoPopUp
    {
        public static void Posicionar(PopUpPosicionavel popUp, VisualElement elementoReferencia)
        {
            if (elementoReferencia == null || !(popUp.Content is Xamarin.Forms.View conteudo) || popUp.Width <= 0)
            {
                return;
            }

            double esquerda = 0, topo = 0;
            for (Element atual = elementoReferencia; atual is VisualElement visual && !(atual is Page); atual = atual.Parent)
            {
                esquerda += visual.X;
                topo += visual.Y;
            }

            Size tamanho = conteudo.Measure(popUp.Width, popUp.Height).Request;
            double direita = esquerda + elementoReferencia.Width;
            // Element from 300 to 350 in a 400-wide pop-up with 80-wide content: 350 + 80 > 400,
            // so x = 300 - 80 = 220.
            double x = direita + tamanho.Width <= popUp.Width ? direita : esquerda - tamanho.Width;
            double y = Math.Min(topo, popUp.Height - tamanho.Height);

            conteudo.HorizontalOptions = LayoutOptions.Start;
            conteudo.VerticalOptions = LayoutOptions.Start;
            conteudo.Margin = new Thickness(Math.Max(0, x), Math.Max(0, y), 0, 0);
            Layout.LayoutChildIntoBoundingRegion(conteudo, new Rectangle(0, 0, popUp.Width, popUp.Height));
        }
    }
}
