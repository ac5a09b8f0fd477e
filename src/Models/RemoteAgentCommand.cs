namespace EvvaLin.Models
{
  /// <summary>
  /// Command queued for the remote agent of a computer.
  /// </summary>
  public class RemoteAgentCommand
  {
  }
}
