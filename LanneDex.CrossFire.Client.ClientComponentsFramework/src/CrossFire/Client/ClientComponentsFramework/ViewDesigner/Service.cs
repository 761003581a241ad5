/*
 * Fetches a service from a provider by its type, returning null when the provider lacks it or
 * returns an object of another type.
 */
using System;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    internal static class Service<IService> where IService : class
    {
        public static IService Get(IServiceProvider serviceProvider)
        {
            return serviceProvider.GetService(typeof(IService)) as IService;
        }
    }

}
