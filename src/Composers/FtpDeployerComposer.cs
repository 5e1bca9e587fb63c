/*
 * Registers the FTP Deployer in StatiGen's deployer collection while Umbraco composes its
 * services.
 */
using StatiGen.Core.Extensions;
using Umbraco.Cms.Core.Composing;
using Umbraco.Cms.Core.DependencyInjection;

namespace StatiGen.FtpDeployer.Composers;

public class FtpDeployerComposer : IComposer
{
    public void Compose(IUmbracoBuilder builder) =>
        builder
            .StatiGenDeployers()
            .Append<Deployer>();
}
