/*
 * A signed-in user's e-mail, ID token and sign-in method; only the e-mail can change after
 * construction.
 */
using VelriNia.Manager.Managers;
using Google.Cloud.Firestore;

namespace VelriNia.Manager.License
{
    class User
    {
        public User(string email, string token, AuthMethod method)
        {
            Email = email;
            Token = token;
            Method = method;

        }
        public string Email { get; set; }
        public string Token { get; private set; }
        public AuthMethod Method { get; private set; }
    }
}
