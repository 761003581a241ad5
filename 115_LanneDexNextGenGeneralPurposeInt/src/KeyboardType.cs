namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
 using System;
 using LanneDex.CrossFire.Common.Objects;
 using LanneDex.CrossFire.Common.Objects.Journal;
 using LanneDex.CrossFire.Common.Objects.Misc;
 
 /// <summary>
 /// No data contract, so this enum is not sent in service calls.
 /// </summary>
 public enum KeyboardType
 {
  Command = 0,
  Action = 1,
 }
}
