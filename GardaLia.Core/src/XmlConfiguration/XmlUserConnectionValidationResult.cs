/*
 * Validation results; Success is zero and thus the default value.
 */
namespace GardaLia.Core.XmlConfiguration
{
    public enum XmlUserConnectionValidationResult
    {
        Success = 0,
        DuplicateConnectionName = 1,
        UnknowError = 2
    }
}
