/*
 * Wraps its command in the generic base, which supplies the unreturned-days editor, details text
 * and save.
 */
using LanneDex.NextGen.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.NextGen.Client.Actions
{
  class EmailRemindersForUnreturnedTempCreds : UnreturnedTempCredsActionBase<EmailRemindersForUnreturnedTempCredsCommand>, IActionConfiguration
  {
    public EmailRemindersForUnreturnedTempCreds(){}
  }
}
