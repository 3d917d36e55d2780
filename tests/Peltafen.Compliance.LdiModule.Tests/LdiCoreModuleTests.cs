/*
 * Boots LdiCoreModule through ABP and asks the module manager which modules it loaded. The list
 * must contain both LdiCoreModule and ComplianceCoreSharedModule.
 */
using System.Linq;
using Abp;
using Abp.Modules;
using Xunit;

namespace Peltafen.Compliance.LdiModule.Tests
{
    public class LdiCoreModuleTests
    {
        [Fact]
        public void Module_starts_with_its_dependency()
        {
            using (var bootstrapper = AbpBootstrapper.Create<LdiCoreModule>())
            {
                bootstrapper.Initialize();

                var modules = bootstrapper.IocManager.Resolve<IAbpModuleManager>().Modules.Select(m => m.Type).ToList();
                Assert.Contains(typeof(ComplianceCoreSharedModule), modules);
                Assert.Contains(typeof(LdiCoreModule), modules);
            }
        }
    }
}
