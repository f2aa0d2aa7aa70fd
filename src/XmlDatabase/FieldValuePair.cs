/*
 * One selection condition for MultipleData: field, expected value and comparison, defaulting to
 * ordinal equality.
 */
namespace XmlDatabase
{
	internal class FieldValuePair
	{
		internal string Field { get; set; }
		internal string Value { get; set; }
		internal FieldValuePairComparisonMethod Comparison { get; set; }
		internal FieldValuePair(string field, string value)
		{
			Field = field;
			Value = value;
			Comparison = FieldValuePairComparisonMethod.Equal;
		}
	}

}
