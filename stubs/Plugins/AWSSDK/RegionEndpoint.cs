// Stands in for the AWS SDK's Amazon.RegionEndpoint.
namespace Amazon
{
    public class RegionEndpoint
    {
        public static readonly RegionEndpoint USWest2 = new RegionEndpoint();

        private RegionEndpoint()
        {
        }
    }
}
