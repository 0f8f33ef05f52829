using FluentValidation;
using GardaLia.Core.Properties;

namespace GardaLia.Core.Validators
{
    /// <summary>
    /// Checks that an entity may be deleted: one embedded in the program may not.
    /// </summary>
    public class DeleteValidator<T, TK> : AbstractValidator<T> where T : BaseEntity<TK>
    {
        public DeleteValidator()
        {
            RuleFor(c => c.IsEmbedded).Equal(false)
                .WithMessage(CoreRes.CannotDeleteEmbeddedResource);
        }
    }
}
