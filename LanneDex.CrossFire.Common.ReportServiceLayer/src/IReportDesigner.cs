/*
 * Edits a report generator passed in through SetReport. It can update the data schema, resize a
 * named section and turn DesignerFeatureEnumeration features on or off.
 */
using System.Drawing.Design;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
	public interface IReportDesigner
	{
		void SetReport(IReportGenerator mainReport);
		IReportGenerator GetReport();

		void UpdateDataSchema(DataDescriptor descriptor);
		void ChangeSectionHeight(SectionArea sectionArea, string sectionName, float newheight);

        void EnableFeature(DesignerFeatureEnumeration feature, bool bEnable);
	}
}
