/*
 * ResponseBase gives every response Result and Message. The exception constructor sets Result
 * false and copies only ex.Message, and a null ex throws.
 */
namespace Common.Service.ServiceModel
{
    #region Response Base

    public class ResponseBase
    {
        public ResponseBase()
        {
        }

        public ResponseBase(System.Exception ex)
        {
            Result = false;
            Message = ex.Message;
        }

        public bool Result { get; set; }
        public string Message { get; set; }
    }

    #endregion
}
