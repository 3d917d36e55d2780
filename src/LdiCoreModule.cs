/*
 * Registers this assembly's classes with ABP dependency injection by convention, after
 * ComplianceCoreSharedModule has initialized.
 */
using Abp.Modules;
using Abp.Reflection.Extensions;

namespace Peltafen.Compliance.LdiModule
{
    [DependsOn(
        typeof(ComplianceCoreSharedModule)
    )]
    public class LdiCoreModule : AbpModule
    {
        public override void Initialize()
        {
            IocManager.RegisterAssemblyByConvention(typeof(LdiCoreModule).GetAssembly());
        }
    }
}
