using System;
using DALRINOR.Roadsoft.Shared.PCL;
using Xunit;

namespace Tests.RoadsoftSharedPCL
{
    public class MapShapeLayerAttributeTests
    {
        private class Images : ImageProvider
        {
            public override byte[] GetImage() => new byte[0];
        }

        public class SignLayer : MapShapeLayerAttribute.MapLayerDefinition<SignLayer>
        {
            public SignLayer() : base(new LayerDefaultLookupValue(3, "Signs")) { }

            public override ImageProvider ImageProvider { get; } = new Images();
        }

        public class DeeperLayer : SignLayer { }

        [Fact]
        public void LayerRegistersWithItsDefaults()
        {
            var attribute = new MapShapeLayerAttribute(typeof(SignLayer));
            Assert.Equal("Signs", attribute.LayerDefaults.Description);
            Assert.IsType<Images>(attribute.ImageProvider);
            Assert.Equal(LinearReferenceType.PointAsPoint, attribute.LinearReferenceType);
        }

        [Fact]
        public void OnlyDirectSubclassesRegister()
        {
            Assert.Throws<InvalidCastException>(() => new MapShapeLayerAttribute(typeof(DeeperLayer)));
        }
    }
}
