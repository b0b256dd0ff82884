// Stand-in for the Supabase sign-in service: SignIn refuses an empty email or password and otherwise
// returns a session whose user id is a UUID derived from the email (same person, same id on every device).
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Supabase
{
    public class Client
    {
        public Client(string supabaseUrl, string supabaseKey) { }

        public Gotrue.Client Auth { get; } = new Gotrue.Client();
    }
}

namespace Supabase.Gotrue
{
    public class Client
    {
        public Task<Session> SignIn(string email, string password)
        {
            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password))
                return Task.FromException<Session>(new GotrueException("Invalid login credentials"));
            var id = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(email.Trim().ToLowerInvariant())));
            return Task.FromResult(new Session { User = new User { Id = id.ToString() } });
        }
    }

    public class Session
    {
        public User User { get; set; }
    }

    public class User
    {
        public string Id { get; set; }
    }

    public class GotrueException : Exception
    {
        public GotrueException(string message) : base(message) { }
    }
}
