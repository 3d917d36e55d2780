/*
 * Empty ABP module that initializing LdiCoreModule also loads, per its test.
 */
using Abp.Modules;

namespace Peltafen.Compliance
{
    public class ComplianceCoreSharedModule : AbpModule
    {
    }
}
