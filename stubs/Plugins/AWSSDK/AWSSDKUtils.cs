// Stands in for the AWS SDK's Amazon.Util.AWSSDKUtils.
using System;
using System.Globalization;

namespace Amazon.Util
{
    public static class AWSSDKUtils
    {
        public const string GMTDateFormat = "ddd, dd MMM yyyy HH:mm:ss \\G\\M\\T";

        public static string FormattedCurrentTimestampGMT
        {
            get { return DateTime.UtcNow.ToString(GMTDateFormat, CultureInfo.InvariantCulture); }
        }
    }
}
