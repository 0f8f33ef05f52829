/*
 * Cancelable event arguments that add no members to CancelEventArgs.
 */
using System.ComponentModel;

namespace GardaLia.Hotel.ViewModel.EventArguments
{
    public class UpdateItemEventArgs<T> : CancelEventArgs
    {
        public UpdateItemEventArgs()
        {
        }
    }
}
