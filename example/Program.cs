// The host example: starts the app (Root, or the app chooser with the argument "aplicativos") and reads
// commands from standard input: tap <text or x:Name>, type <x:Name> <value>, back, fora (tap outside a pop-up),
// maquina <reading> <value>, quit. After each one it prints the page on top.
using System;
using Xamarin.Forms;

namespace Georeferencing.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var host = new Host();
            if (args.Length > 0 && args[0] == "aplicativos")
            {
                host.AbrirAplicativos();
            }
            else
            {
                host.AbrirRoot();
            }
            Console.WriteLine(TextRenderer.Render());
            string linha;
            while ((linha = Console.ReadLine()) != null && linha.Trim() != "quit")
            {
                Console.WriteLine("> " + linha);
                try
                {
                    Console.WriteLine(host.Comando(linha));
                }
                catch (Exception erro)
                {
                    Console.WriteLine("! " + erro.Message);
                }
            }
            return 0;
        }
    }
}
