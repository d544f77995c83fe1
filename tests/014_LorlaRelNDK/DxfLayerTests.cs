using System;
using System.Security;
using LorlaRel.NDK;
using Xunit;

namespace Tests.LorlaRelNDK
{
    public class DxfLayerTests
    {
        // The DXF layer's type initialiser checks the public-key token of the assembly; that check
        // stays in force and refuses this build, so no DXF layer can be made (read and export with it).
        [Fact]
        public void DxfLayerRefusesThroughItsIntegrityCheck()
        {
            var e = Assert.Throws<TypeInitializationException>(() => new DRAROVEL_LayerDXF());
            Assert.IsType<SecurityException>(e.InnerException);
        }
    }
}
