namespace GardaLia.Hotel.Dal.Responses
{
    /// <summary>
    /// Answer of a remove request: whether the item was removed.
    /// </summary>
    public class RemoveResponse
    {
        public bool IsRemoved { get; set; }
    }
}
