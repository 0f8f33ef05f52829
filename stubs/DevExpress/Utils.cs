// Stand-in for DevExpress.Utils (DevExpress Data library): the DefaultBoolean value type.
namespace DevExpress.Utils
{
    /// <summary>
    /// A three-state boolean: an explicit true or false, or the owner's default.
    /// </summary>
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
