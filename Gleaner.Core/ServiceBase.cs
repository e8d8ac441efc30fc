/*
 * Base for services: LoadRepository builds a new Unity container from the "RepositoryContainer"
 * entry of the "unity" configuration section on each call and resolves the requested repository
 * type from it.
 */
using System.Configuration;
using Unity;
using Microsoft.Practices.Unity.Configuration;

namespace Gleaner.Core
{
    public abstract class ServiceBase
    {
        protected TRepository LoadRepository<TRepository>()
        {
            IUnityContainer container = new UnityContainer();
            UnityConfigurationSection configorSection = ConfigurationManager.GetSection("unity") as UnityConfigurationSection;
            configorSection.Containers["RepositoryContainer"].Configure(container);
            return container.Resolve<TRepository>();
        }
    }
}
