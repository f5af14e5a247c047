/*
 * Account operations: emailing a new user, hashing a password, sanitizing a user name, and
 * checking whether a password hash is a reused one for a user.
 */
using atlas.Models;
using Atlas.Models;
using System.Threading.Tasks;

namespace Atlas.Application.Interfaces;

public interface IAccountsService
{
    Task SendNewUserEmail(Registration newUser, string userId);

    Task<bool> IsPasswordReused(string strUserId, string strSanitizedUserName, string hash);
    string SanitizeUsername(string strUsername);
    string GetPasswordHash(string strPassword);
}
