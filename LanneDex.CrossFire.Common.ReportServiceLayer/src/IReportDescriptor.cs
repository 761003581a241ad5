/*
 * Describes a report to run: its name, its factory type, and its layout, form, schema and
 * parameters as XML-encoded strings.
 */
namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
	public interface IReportDescriptor
	{
		string Name { get; }
		string ReportFactoryType { get; }

		string XmlEncodedFormLayout { get; }
		string XmlEncodedLayout { get; }
		string XmlEncodedDataSchema { get; }
		string XmlEncodedParameters { get; }
	}
}
