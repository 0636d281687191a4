/*
 * Async sign-in contract, internal by default: Authenticate yields an AuthResponse and SignOut a
 * bool.
 */
using System.Threading.Tasks;

namespace VelriNia.Manager.License
{
    interface IAsyncAuth
    {
        Task<bool> SignOut();
        Task<AuthResponse> Authenticate();
    }
}
