/*
 * Five comparisons: equal, equal ignoring case, not equal, smaller, greater.
 */
namespace XmlDatabase
{
	internal enum FieldValuePairComparisonMethod
	{
		Equal,
		EqualIgnoreCase,
		NotEqual,
		Smaller,
		Greater
	}
}
