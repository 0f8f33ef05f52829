namespace GardaLia.Hotel.ViewModel
{
  /// <summary>
  /// Shared command names, so senders and receivers match on the same string.
  /// </summary>
  public class GlobalCommandNames
  {
    /// <summary>
    /// Updates the diagram source.
    /// </summary>
    public const string UpdateDiagramSource = "UpdateDiagramSource";
  }
}
