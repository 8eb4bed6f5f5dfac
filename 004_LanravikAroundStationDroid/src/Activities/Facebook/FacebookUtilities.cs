using System.Text;

namespace Lanravik.AroundStation.Droid.Activities.Facebook
{
    /// <summary>
    /// Helpers for the Facebook login.
    /// </summary>
    public static class FacebookUtilities
    {
        /// <summary>
        /// The SHA-256 digest of the Facebook user id, in lower-case hex: sent to the server as
        /// fb_digest in place of the id.
        /// </summary>
        public static string GetDigest(string facebookUserId)
        {
            var md = Java.Security.MessageDigest.GetInstance("SHA-256");
            md.Update(Encoding.UTF8.GetBytes(facebookUserId));
            var digest = new StringBuilder();
            foreach (var b in md.Digest())
                digest.Append(b.ToString("x2"));
            return digest.ToString();
        }
    }
}
