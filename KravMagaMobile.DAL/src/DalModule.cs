/*
 * Registers the repository with Ninject so that each web request gets one Repository instance
 * behind IRepository.
 */
using KravMagaMobile.BLL.Repositories;
using Ninject.Modules;
using Ninject.Web.Common;

namespace KravMagaMobile.DAL
{
    public class DalModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IRepository>().To<Repository>().InRequestScope();
        }
    }
}
