// Stands in for the AWS SDK's DynamoDB value types: AttributeValue, Condition, ExpectedAttributeValue.
using System.Collections.Generic;
using System.IO;

namespace Amazon.DynamoDBv2.Model
{
    public class AttributeValue
    {
        /// <summary>
        /// S and N start as empty strings here, while in the SDK an unset S or N is null.
        /// </summary>
        public AttributeValue()
        {
            S = string.Empty;
            N = string.Empty;
        }

        public string S { get; set; }

        public string N { get; set; }

        public List<MemoryStream> BS { get; set; }

        public List<string> SS { get; set; }

        public List<string> NS { get; set; }

        public AttributeValue WithS(string s)
        {
            S = s;
            return this;
        }

        public AttributeValue WithN(string n)
        {
            N = n;
            return this;
        }

        public AttributeValue WithBS(params MemoryStream[] bs)
        {
            if (BS == null)
            {
                BS = new List<MemoryStream>();
            }
            BS.AddRange(bs);
            return this;
        }
    }

    public class Condition
    {
        public Condition()
        {
            ComparisonOperator = string.Empty;
            AttributeValueList = new List<AttributeValue>();
        }

        public string ComparisonOperator { get; set; }

        public List<AttributeValue> AttributeValueList { get; set; }

        public Condition WithComparisonOperator(string comparisonOperator)
        {
            ComparisonOperator = comparisonOperator;
            return this;
        }

        public Condition WithAttributeValueList(params AttributeValue[] attributeValueList)
        {
            AttributeValueList.AddRange(attributeValueList);
            return this;
        }
    }

    /// <summary>
    /// WithExists and WithValue keep nothing here and only return the object, whereas the SDK's
    /// ExpectedAttributeValue stores Exists and Value.
    /// </summary>
    public class ExpectedAttributeValue
    {
        public ExpectedAttributeValue WithExists(bool exists)
        {
            return this;
        }

        public ExpectedAttributeValue WithValue(AttributeValue value)
        {
            return this;
        }
    }
}
