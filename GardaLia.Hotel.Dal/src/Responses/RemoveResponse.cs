namespace GardaLia.Hotel.Dal.Responses
{
    /// <summary>
    /// Answer of a remove request; it carries nothing, the caller only gets it back.
    /// </summary>
    public class RemoveResponse
    {
    }
}
