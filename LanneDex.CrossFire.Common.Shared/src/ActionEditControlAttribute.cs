/*
 * Attribute that records, for one property, the settings for an edit control: display resource,
 * control kind, picker and enum info, numeric limits, size, margin, validation and tooltip id. It
 * has no logic, so every value is given as a named argument where the attribute is applied.
 */
using System;
using TORLEVO.Enterprise.Common.EventManagement;

namespace LanneDex.CrossFire.Common.Shared
{
  [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
  public sealed class ActionEditControlAttribute : Attribute
  {
    public ActionEditControlAttribute() {}

    public String DisplayResourceString { get; set; }
    public EditConntrol EditControl { get; set; }
    public String PickerInfo { get; set; }
    public String EnumInfo { get; set; }
    public String Control { get; set; }
    public int MinValue { get; set; }
    public int MaxValue { get; set; }
    public bool AcceptReturn { get; set; }
    public int MaxHeight { get; set; }
    public int Length { get; set; }
    public int LeftMargin { get; set; }
    public String Validate { get; set; }

	  public String ToolTipId { get; set; }
  }

  
}
