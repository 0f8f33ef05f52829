namespace GardaLia.Core
{
    /// <summary>
    /// Represent work to do
    /// </summary>
    public interface IWork
    {
        /// <summary>
        /// Whether the work can be done now.
        /// </summary>
        /// <returns><b>true</b> can be done, <b>false</b> can't be done</returns>
        bool CanExecute();

        /// <summary>
        /// Execute this work
        /// </summary>
        void Execute();

        /// <summary>
        /// Terminate current work
        /// </summary>
        void Terminate();

        /// <summary>
        /// Whether the work is being done
        /// </summary>
        bool IsWorked { get; }
    }
}
