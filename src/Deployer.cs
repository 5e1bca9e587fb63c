using StatiGen.Core.Interfaces;
using StatiGen.Core.Models.Data;
using StatiGen.Core.Models.Deployment;
using StatiGen.Core.Services;
using StatiGen.Core.Store;

namespace StatiGen.FtpDeployer;

public partial class Deployer : IDeployer
{
    private readonly IStore _store;
    private readonly IDeployLogService _deployLogService;

    /// <summary>
    /// A new Guid is built on each read, but the value is fixed; keep it unchanged so stored
    /// deployments still resolve to this deployer.
    /// </summary>
    public Guid Identifier => new("036cd7f9-0ac3-470e-8760-1a72c7de2083");

    public string Name => "FTP Server";

    /// <summary>
    /// Each read returns a fresh list, so callers cannot change the option set.
    /// </summary>
    public List<string> OptionListMandatory =>
    [
        "host",
        "port",
        "user",
        "password"
    ];

    public List<string> OptionListOptional =>
    [
        "basePath",
    ];

    public Deployer(IStore store, IDeployLogService deployLogService)
    {
        _store = store;
        _deployLogService = deployLogService;
    }

    /// <summary>
    /// Full deploys reuse DeployChanges with the same actions.
    /// </summary>
    public bool DeployAll(Deploy deploy, Site site, List<ActionObject> actions)
    {
        return DeployChanges(deploy, site, actions);
    }
}
