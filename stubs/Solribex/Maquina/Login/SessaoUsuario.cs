// Stand-in for Solribex.Aplicacao.Login: the session of the user logged in on the terminal.
namespace Solribex.Aplicacao.Login.Aplicacao.Login
{
    public class SessaoUsuario
    {
        public SessaoUsuario(string loginSessaoUsuario, bool? plantioAtual = null)
        {
            LoginSessaoUsuario = loginSessaoUsuario;
            PlantioAtual = plantioAtual;
        }

        public string LoginSessaoUsuario { get; }

        public bool? PlantioAtual { get; set; }
    }
}
