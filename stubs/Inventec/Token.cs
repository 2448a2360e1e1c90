// Stand-in for the Inventec framework's Inventec.Token.ResourceSystem: the token code of the
// caller being served, which the host sets for each request it handles.
using System.Threading;

namespace Inventec.Token.ResourceSystem
{
    public static class ResourceTokenManager
    {
        private static readonly AsyncLocal<string> tokenCode = new AsyncLocal<string>();

        public static string GetTokenCode()
        {
            return tokenCode.Value;
        }

        public static void SetTokenCode(string value)
        {
            tokenCode.Value = value;
        }
    }
}
