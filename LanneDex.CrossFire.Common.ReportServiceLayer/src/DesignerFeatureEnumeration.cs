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
		FeatureCustomParameters,
		// section and subreport editing, and the font list kept to the server's fonts (066's report and form designers)
		DeleteSection,
		InsertSection,
		RenameSection,
		RenameSubreport,
		FilterToServerFontsOnly,
	}
}
