/*
 * Uploads a site's stored files to an FTP server. The deploy options give the connection settings.
 * Each action's path is read from the store and written under the optional basePath. Failures are
 * logged, not thrown.
 */
using FluentFTP;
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

    public Guid Identifier => new("036cd7f9-0ac3-470e-8760-1a72c7de2083");

    public string Name => "FTP Server";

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

    public bool DeployAll(Deploy deploy, Site site, List<ActionObject> actions)
    {
        // A full deploy uploads the given actions the same way as a change deploy.
        return DeployChanges(deploy, site, actions);
    }

    public bool DeployChanges(Deploy deploy, Site site, List<ActionObject> actions)
    {
        try
        {
            var options = deploy.Options;
            // A missing mandatory option or a non-numeric port throws here; the catch below logs
            // it and returns false.
            using var client = new FtpClient(options["host"], options["user"], options["password"], int.Parse(options["port"]));
            client.Connect();
            foreach (var action in actions)
            {
                // Without basePath, "a/b.html" goes to "/a/b.html"; with "www" it goes to
                // "www/a/b.html". Existing files are overwritten and missing directories created.
                client.UploadFile(_store.GetFile(site, action.Path), $"{options.GetValueOrDefault("basePath")}/{action.Path}", FtpRemoteExists.Overwrite, true);
            }

            return true;
        }
        catch (Exception exception)
        {
            // Files uploaded before the failure stay on the server.
            _deployLogService.Log(deploy, exception.Message);
            return false;
        }
    }
}
