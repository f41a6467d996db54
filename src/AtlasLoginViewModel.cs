/*
 * Carries a login's username, password and return URL; nothing here checks them.
 */
namespace FenreVex
{
    public class AtlasLoginViewModel
    {
        public string Username { get; set; }
        
        public string Password { get; set; }

        
        public string ReturnURL { get; set; }
    }
}
