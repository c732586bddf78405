using System;
using System.Xml.Serialization;

using UnityEngine;

namespace Amazon.S3.Model
{
    /// <summary>
    /// One rule for a Lifecycle Configuration.
    /// </summary>
    public class LifecycleRule 
	{
		/// <summary>
		/// Construction logs an error; Expiration and Transition start null until assigned.
		/// </summary>
		public LifecycleRule() { Debug.LogError("aws not implemented"); }
		/// <summary>
		/// Container for object expiration rules.
		/// </summary>		
		public LifecycleRuleExpiration Expiration {
			get;
			set;
		}
        /// <summary>
        /// Unique identifier for the rule.
        /// </summary>
        [XmlElementAttribute(ElementName = "ID")]
        public string Id
        {
            // Serialized as the element "ID", not "Id"; changing the attribute changes the XML
            // shape.
            get;
            set;
        }
        /// <summary>
        /// Object key prefix identifying one or more objects to which the rule applies.
        /// </summary>
        public string Prefix
        {
            get;
            set;
        }
        /// <summary>
        /// If 'Enabled', the rule is currently being applied.
        /// If 'Disabled', the rule is not currently being applied.
        /// </summary>
        public LifecycleRuleStatus Status
        {
            get;
            set;
        }
        /// <summary>
        /// Container for the transition rule that describes when to transition
        /// ojects to another Amazon S3 storage class
        /// </summary>
        public LifecycleTransition Transition
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Container for object expiration rules.
    /// </summary>
    public class LifecycleRuleExpiration 
	{
		/// <summary>
		/// Both members are value types: an unset Date reads as DateTime.MinValue and an unset Days
		/// as 0, so unset values look like real ones.
		/// </summary>
		public LifecycleRuleExpiration() { Debug.LogError("aws not implemented"); }
        /// <summary>
        /// Object expiration date (optional).
        /// </summary>
        public DateTime Date
        {
            get;
            set;
        }
        /// <summary>
        /// Object expiration time in Days since the creation date of the object (optional)
        /// </summary>
        public int Days
        {
            get;
            set;
        }
	}
}
