/*
 * Makes a Site from the first argument, options from the rest and one action per file name in that
 * folder, then maps DeployAll's result to exit code 0 or 1.
 */
#:project src
// Does the host's part: deploys the files in a folder, with name=value options.
using StatiGen.Core.Models.Data;
using StatiGen.Core.Models.Deployment;
using StatiGen.Core.Services;
using StatiGen.Core.Store;
using StatiGen.FtpDeployer;

var site = new Site(args[0]);
// Only the first '=' splits, so "key=a=b" maps key to "a=b".
var deploy = new Deploy(args[1..].Select(option => option.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]));
var actions = Directory.GetFiles(args[0]).Select(file => new ActionObject(Path.GetFileName(file))).ToList();
return new Deployer(new Host(), new Host()).DeployAll(deploy, site, actions) ? 0 : 1;

class Host : IStore, IDeployLogService
{
    public string GetFile(Site site, string path) => Path.Combine(site.Folder, path);

    public void Log(Deploy deploy, string message) => Console.WriteLine(message);
}
