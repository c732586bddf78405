// Stands in for the AWS SDK's Amazon.RegionEndpoint.
namespace Amazon
{
    public class RegionEndpoint
    {
        public static readonly RegionEndpoint USWest2 = new RegionEndpoint("us-west-2");

        private RegionEndpoint(string systemName)
        {
            SystemName = systemName;
        }

        public string SystemName { get; private set; }

        public override string ToString()
        {
            return SystemName;
        }
    }
}
