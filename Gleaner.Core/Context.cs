/*
 * Resolves model and service objects from the Unity containers named ModelContainer and
 * ServiceContainer in the application configuration's "unity" section.
 */
using System.Configuration;
using Unity;
using Microsoft.Practices.Unity.Configuration;


namespace Gleaner.Core
{
    /// <summary>
    /// 获得系统上下文操作封装
    /// </summary>
    public class Context
    {
        public static TModel LoadModel<TModel>()
        {
            // A new container is configured per call, so no resolved instance or configuration is
            // cached between calls; a missing section makes the as-cast null and the next line
            // throw.
            IUnityContainer container = new UnityContainer();
            UnityConfigurationSection configorSection = ConfigurationManager.GetSection("unity") as UnityConfigurationSection;
            configorSection.Containers["ModelContainer"].Configure(container);
            return container.Resolve<TModel>();
        }

        public static TService LoadService<TService>()
        {
            IUnityContainer container = new UnityContainer();
            UnityConfigurationSection configorSection = ConfigurationManager.GetSection("unity") as UnityConfigurationSection;
            configorSection.Containers["ServiceContainer"].Configure(container);
            return container.Resolve<TService>();
        }
    }
}
