using FluentValidation;
using GardaLia.Core.Properties;

namespace GardaLia.Core.Validators
{
    /// <summary>
    /// Like DeleteValidator; the default entity of its type may not be deleted either.
    /// </summary>
    public class DeleteDefaultValidator<T, TK> : DeleteValidator<T, TK> where T : BaseEntity<TK>
    {
        public DeleteDefaultValidator()
        {
            RuleFor(c => c.IsDefault).Equal(false)
                .WithMessage(CoreRes.CannotDeleteDefaultResource);
        }
    }
}
