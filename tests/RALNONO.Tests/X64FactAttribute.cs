using System.Runtime.InteropServices;
using Xunit;

namespace RALNONO.Tests
{
    /// <summary>
    /// A fact that needs the database. The SQLite provider's native part ships for x64 only, so in
    /// any other process the test is skipped, saying so.
    /// </summary>
    public sealed class X64FactAttribute : FactAttribute
    {
        public X64FactAttribute()
        {
            if (RuntimeInformation.ProcessArchitecture != Architecture.X64)
            {
                Skip = "Needs the database: the SQLite provider's native part ships for x64 only, and this process is " + RuntimeInformation.ProcessArchitecture + ".";
            }
        }
    }
}
