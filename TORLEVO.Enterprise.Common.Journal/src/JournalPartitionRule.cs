using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
  /// <summary>
  /// Represent the Logical Classification of Journals in C*CURE, distinguishing Self-Produced
  /// messages from those Secondary messages broadcast to the Journal Monitor via client interface events.
  /// </summary>
  [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
  public enum JournalPartitionRule
  {
    /// <summary>
    /// Unknown / N/A
    /// </summary>
    [EnumMember]
    Unknown,
    /// <summary>
    /// Self-Produced Messages of this Application Server.
    /// </summary>
    [EnumMember]
    Primary,
    /// <summary>
    /// Secondary messages broadcast to the Journal Monitor via client interface events.
    /// </summary>
    [EnumMember]
    Secondary,
  }
}
