using FluentValidation;
using GardaLia.Core.Properties;
using GardaLia.Core.XmlConfiguration;

namespace GardaLia.Core.Validators
{
    /// <summary>
    /// Checks a database connection profile before it is saved or tested: server and database must
    /// be given, and user and password too unless the connection is trusted. The name is not
    /// checked, since a connection built only for a test carries none.
    /// </summary>
    public class ConnectionElementValidator : AbstractValidator<XmlUserConnectionElement>
    {
        public ConnectionElementValidator()
        {
            RuleFor(c => c.Server).NotEmpty()
                .WithMessage(CoreRes.ValidationServerEmpty);
            RuleFor(c => c.Database).NotEmpty()
                .WithMessage(CoreRes.ValidationDatabaseEmpty);
            RuleFor(c => c.User).NotEmpty()
                .When(c => !c.IsTrustedConnection)
                .WithMessage(CoreRes.ValidationUserNameEmpty);
            RuleFor(c => c.Password).NotEmpty()
                .When(c => !c.IsTrustedConnection)
                .WithMessage(CoreRes.ValidationPasswordEmpty);
        }
    }
}
