// Stand-in for StatiGen.Core, the host that loads this deployer.
using Microsoft.Extensions.DependencyInjection;
using StatiGen.Core.Interfaces;
using StatiGen.Core.Models.Data;
using StatiGen.Core.Models.Deployment;
using Umbraco.Cms.Core.DependencyInjection;

namespace StatiGen.Core.Interfaces { public interface IDeployer; }
namespace StatiGen.Core.Models.Data { public record Site(string Folder); }
namespace StatiGen.Core.Models.Deployment
{
    public record Deploy(Dictionary<string, string> Options);
    public record ActionObject(string Path);
}
namespace StatiGen.Core.Services { public interface IDeployLogService { void Log(Deploy deploy, string message); } }
namespace StatiGen.Core.Store { public interface IStore { string GetFile(Site site, string path); } }
namespace StatiGen.Core.Extensions
{
    public static class UmbracoBuilderExtensions
    {
        public static IServiceCollection StatiGenDeployers(this IUmbracoBuilder builder) => builder.Services;

        public static IServiceCollection Append<T>(this IServiceCollection services) where T : class, IDeployer =>
            services.AddSingleton<IDeployer, T>();
    }
}
