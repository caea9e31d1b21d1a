/*
 * Holds three string settings for a base dimension, a property and a target dimension. Each starts
 * as an empty string and is read and written through a matching property with no checks.
 */
namespace BPMAFileGenerator
{
	internal class DimensionAssociationSection
	{
		#region Member Variables
		private string m_baseDimension = "";
        private string m_property = "";
		private string m_targetDimension = "";
		#endregion

		#region Public Properties
		public string BaseDimension
		{
			get { return m_baseDimension; }
			set { m_baseDimension = value; }
		}
		public string Property
		{
			get { return m_property; }
			set { m_property = value; }
		}
		public string TargetDimension
		{
			get { return m_targetDimension; }
			set { m_targetDimension = value; }
		}
		#endregion
	}
}
