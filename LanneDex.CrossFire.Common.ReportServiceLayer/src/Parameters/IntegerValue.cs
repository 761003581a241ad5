namespace LanneDex.CrossFire.Common.ReportServiceLayer.Parameters
{
	/// <summary>
	/// Summary description for IntegerValue.
	/// </summary>
	public class IntegerValue : PredefinedValue<long>
	{
		/// <summary>
		/// A new value starts at 0.
		/// </summary>
		public IntegerValue():base(0L)
		{
		}
	}
}
