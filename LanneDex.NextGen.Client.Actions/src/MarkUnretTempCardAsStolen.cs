/*
 * Supplies only the command type; the editor, the details and validation all come from the generic
 * base.
 */
using LanneDex.NextGen.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.NextGen.Client.Actions
{
  class MarkUnretTempCardAsStolen : UnreturnedTempCredsActionBase<MarkUnretTempCardAsStolenCommand>, IActionConfiguration
  {
    public MarkUnretTempCardAsStolen(){}
  }
}
