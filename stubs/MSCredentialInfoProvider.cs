// Stand-in for the MS.Services host's base class of credential providers.
using System.Collections.Specialized;

namespace MS.Services
{
    public abstract class MSCredentialInfoProvider
    {
        public abstract StringDictionary Data(string UserName, string Password, string ServiceName, string DatabaseName);
    }
}
