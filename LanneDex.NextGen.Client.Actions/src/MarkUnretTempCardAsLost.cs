/*
 * Passes its command type to the generic base, inheriting the unreturned-days editor, details and
 * always-true save.
 */
using LanneDex.CrossFire.Common.Interfaces;
using System.Windows.Forms;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
  class MarkUnretTempCardAsLost : UnreturnedTempCredsActionBase<MarkUnretTempCardAsLostCommand>, IActionConfiguration
  {
    public MarkUnretTempCardAsLost(){}
  }
}
