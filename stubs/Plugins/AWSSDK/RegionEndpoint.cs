// Stands in for the AWS SDK's Amazon.RegionEndpoint.
namespace Amazon
{
    public class RegionEndpoint
    {
        public static readonly RegionEndpoint USWest2 = new RegionEndpoint("us-west-2", "US West (Oregon)");

        private RegionEndpoint(string systemName, string displayName)
        {
            SystemName = systemName;
            DisplayName = displayName;
        }

        public string SystemName { get; private set; }

        public string DisplayName { get; private set; }

        public override string ToString()
        {
            return SystemName;
        }
    }
}
