using System.Collections.Generic;
using System.Xml.Serialization;

namespace Amazon.DynamoDBv2.Model
{
    ///<summary>
    /// Represents attributes that are copied (projected) from the table into an index. 
    /// These are in addition to the primary key attributes and index key attributes, 
    /// which are automatically projected.
    /// </summary>
    public class Projection
    {
        /// <summary>
        /// Default parameterless constructor for Projection
        /// </summary>
        public Projection() 
        {
			// Logs an error on every construction. Neither property is assigned, so
			// NonKeyAttributes and ProjectionType are null until a caller sets them; code that
			// adds to NonKeyAttributes must create the list first.
			UnityEngine.Debug.LogError ("aws not implemented");
        }


        /// <summary>
        /// Gets and sets the property NonKeyAttributes. 
        /// <para>
        /// Represents the non-key attribute names which will be projected into the
        /// index. 
        /// </para>
        /// </summary>
        public List<string> NonKeyAttributes { get; set; }

        /// <summary>
        /// Gets and sets the property ProjectionType. 
        /// <para>
        /// Represents the set of attributes that are projected into the index: 
        /// <ul>
        /// <li>KEYS_ONLY - Only the index and primary keys are projected into the
        /// index.</li>
        /// <li>
        /// INCLUDE - In addition to the attributes described in KEYS_ONLY, the
        /// secondary index will include other non-key attributes that you
        /// specify.
        /// </li>
        /// <li>ALL - All of the table attributes are projected into the
        /// index.</li>
        /// </ul>
        /// </para>
        /// </summary>
        public string ProjectionType { get; set; }

        /// <summary>
        /// Adds the NonKeyAttributes property.
        /// <para>
        /// Represents the non-key attribute names which will be projected into the
        /// index. 
        /// </para>
        /// </summary>
        /// <param name="nonKeyAttributes">One or more values for the NonKeyAttributes property.</param>
        /// <returns>this instance</returns>
        public Projection WithNonKeyAttributes(IEnumerable<string> nonKeyAttributes)        {
			// The attributes are not stored and the caller receives null, so a further chained
			// call on the result throws NullReferenceException.
			UnityEngine.Debug.LogError ("aws not implemented");
			return null;
        }

        /// <summary>
        /// Adds the NonKeyAttributes property.
        /// <para>
        /// Represents the non-key attribute names which will be projected into the
        /// index. 
        /// </para>
        /// </summary>
        /// <param name="nonKeyAttributes">One or more values for the NonKeyAttributes property.</param>
        /// <returns>this instance</returns>
        public Projection WithNonKeyAttributes(params string[] nonKeyAttributes)        {
			// Same as the IEnumerable overload: nothing is stored and null comes back, for any
			// number of arguments.
			UnityEngine.Debug.LogError ("aws not implemented");
			return null;
        }

        /// <summary>
        /// Sets the ProjectionType property
        /// </summary>
        /// <param name="projectionType">The value to set for the ProjectionType property </param>
        /// <returns>this instance</returns>
        public Projection WithProjectionType(string projectionType)
        {
			// projectionType is dropped; ProjectionType keeps its previous value and null is
			// returned.
			UnityEngine.Debug.LogError ("aws not implemented");
			return null;
        }

    }
}
