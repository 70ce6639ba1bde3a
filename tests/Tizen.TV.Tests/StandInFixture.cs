using Xunit;

namespace Tizen.TV.Tests
{
    // Every test runs behind the device's loader stand-in.
    public class StandInFixture
    {
        public StandInFixture()
        {
            Tizen.NativeStandIn.Install();
        }
    }

    [CollectionDefinition("StandIn")]
    public class StandInCollection : ICollectionFixture<StandInFixture>
    {
    }
}
