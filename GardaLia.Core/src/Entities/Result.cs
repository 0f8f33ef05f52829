/*
 * Reports the outcome of an operation as an error code and a message, where code 0 means success.
 */
namespace GardaLia.Core.Entities
{
    public class Result
    {
        public Result()
        {
            ErrorCode = 0;
            ErrorMessage = string.Empty;
        }

        /// <summary>
        /// ErrorMessage stays null here, unlike the parameterless constructor, which sets it empty.
        /// </summary>
        public Result(int errorCode)
        {
            ErrorCode = errorCode;
        }

        public Result(string errorMessage)
        {
            // A message alone marks a failure with code -1, so IsOk is false.
            ErrorCode = -1;
            ErrorMessage = errorMessage;
        }

        public Result(int errorCode, string errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }

        public bool IsOk { get { return ErrorCode == 0;  } }

        public int ErrorCode { get; private set; }

        public string ErrorMessage { get; private set; }
    }
}
