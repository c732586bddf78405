using UnityEngine;

namespace Amazon.DynamoDBv2
{
    /// <summary>
    /// Configuration for accessing Amazon DynamoDB service
    /// </summary>
    public class AmazonDynamoDBConfig : Amazon.Runtime.ClientConfig
    {
        #region Constructor

        /// <summary>
        /// Constructs AmazonDynamoDBConfig.
        /// </summary>
        public AmazonDynamoDBConfig()
        {
            Debug.LogError("aws not implemented");
        }

        #endregion

        /// <summary>
        /// The field is private and never assigned after this initializer, so ServiceVersion always
        /// returns an empty string.
        /// </summary>
        private string m_serviceVersion = string.Empty;

        /// <summary>
        /// <para>
        /// Gets the value of ServiceVersion.</para>
        /// </summary>
        public override string ServiceVersion
        {
            get
            {
                return m_serviceVersion;
            }
        }
    }
}
