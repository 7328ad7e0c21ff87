// The host example: starts the app (Root, or the app chooser with the argument "aplicativos", or Root and then
// the registered screen whose class name is the argument) and reads
// commands from standard input: tap <text or x:Name>, type <x:Name> <value>, back, fora (tap outside a pop-up),
// maquina <reading> <value>, quit. After each one it prints the page on top.
using System;
using System.Linq;
using Solribex.Aplicacao.Georeferenciamento.Georeferencing.View;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View.UseCase;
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
            if (args.Length > 0 && args[0] != "aplicativos")
            {
                // Each screen as the host runs it: a module gets a new device session, as the chooser gives it.
                switch (typeof(Root).Assembly.GetTypes().Where(tipo => tipo.Name == args[0]).Select(host.Servicos.GetService).FirstOrDefault(tela => tela != null))
                {
                    case LifecycleStep<global::Void, global::Void> tela:
                        host.Executar(tela, global::Void.Value);
                        break;
                    case LifecycleStep<SessaoDoDispositivo, global::Void> modulo:
                        host.Executar(modulo, new SessaoDoDispositivo());
                        break;
                    default:
                        Console.WriteLine("No screen of the app's container is named " + args[0] + ".");
                        return 1;
                }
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
