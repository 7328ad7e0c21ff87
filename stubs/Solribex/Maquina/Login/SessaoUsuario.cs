// Stand-in for Solribex.Aplicacao.Login: the session of the user logged in on the terminal.
namespace Solribex.Aplicacao.Login.Aplicacao.Login
{
    public class SessaoUsuario
    {
        public SessaoUsuario(string loginSessaoUsuario)
        {
        }
    }
}
