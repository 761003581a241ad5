namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
	/// <summary>
	/// Designer parts that IReportDesigner.EnableFeature can turn on or off.
	/// </summary>
	public enum DesignerFeatureEnumeration
	{
		FeaturePropertiesTab,
		FeatureSortingTab,
		FeatureExplorerTab,
		FeatureContentsExplorer,
		FeatureFieldExplorer,
		FeatureSubreportList,
		FeatureParameterList,
		FeatureCustomParameters
	}
}
