using System;
using DALDATIX.Core.Common;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using Ninject;
using Ninject.Parameters;
using Xunit;

namespace Core.Tests
{
    public class ServiceLocatorTests
    {
        private class Module : BaseServiceLocatorModule
        {
            public override void Load()
            {
                Kernel.Bind<IServiceLocator>().ToMethod(x => this).InSingletonScope();
                Kernel.Bind<VerificationResult>().ToMethod(x => new VerificationResult(0, DateTime.Now)).InSingletonScope();
            }
        }

        private class Locator : BaseServiceLocator
        {
            public Locator(IKernel kernel) { Kernel = kernel; }

            protected override IKernel Kernel { get; set; }
        }

        [Fact]
        public void LocatorBuildsThroughKernelAndKeepsSingletons()
        {
            var module = new Module();
            using (var kernel = new StandardKernel(module))
            {
                var locator = new Locator(kernel);
                var receipt = locator.Get<FM1Receipt>(new ConstructorArgument("messageIdentifier", "42"), new ConstructorArgument("sender", "SFM"));

                Assert.Same(module, locator.Get<IServiceLocator>());
                Assert.Same(locator.Get<VerificationResult>(), locator.Get<VerificationResult>());
                Assert.Equal("SFM", receipt.Recipient);
            }
        }

        [Fact]
        public void ModuleGetReturnsNullForUnboundService()
        {
            var module = new Module();
            using (new StandardKernel(module))
            {
                Assert.Null(module.Get<ITimeService>());
                Assert.Throws<ActivationException>(() => module.Get(typeof(ITimeService)));
            }
        }
    }
}
