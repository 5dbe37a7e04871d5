// Stand-in for the Windows Firewall's COM interop types (NetFwTypeLib), with only the members that
// ConfigToolViewModel's SecurityServices names. Types only: there is no COM here, and nothing
// implements them; on Windows the firewall's COM objects do.
using System.Collections;

namespace NetFwTypeLib
{
    public enum NET_FW_ACTION_
    {
        NET_FW_ACTION_BLOCK,
        NET_FW_ACTION_ALLOW,
        NET_FW_ACTION_MAX
    }

    public interface INetFwMgr
    {
        INetFwPolicy LocalPolicy { get; }
    }

    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile { get; }
    }

    public interface INetFwProfile
    {
        bool FirewallEnabled { get; }

        bool ExceptionsNotAllowed { get; }

        INetFwAuthorizedApplications AuthorizedApplications { get; }
    }

    public interface INetFwAuthorizedApplications : IEnumerable
    {
        void Add(INetFwAuthorizedApplication app);
    }

    public interface INetFwAuthorizedApplication
    {
        string Name { get; set; }

        string ProcessImageFileName { get; set; }
    }

    public interface INetFwPolicy2
    {
        INetFwRules Rules { get; }
    }

    public interface INetFwRules : IEnumerable
    {
    }

    public interface INetFwRule
    {
        string Name { get; }

        bool Enabled { get; }

        NET_FW_ACTION_ Action { get; }
    }
}
