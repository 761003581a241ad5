/*
 * Two-value keyboard kind; unlike the other enums here it has no data-contract attributes.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
 using System;
 using LanneDex.CrossFire.Common.Objects;
 
 public enum KeyboardType
 {
  Command = 0,
  Action = 1,
 }
}
