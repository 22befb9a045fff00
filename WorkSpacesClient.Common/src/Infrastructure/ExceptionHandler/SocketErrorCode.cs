/*
 * Wraps an integer socket status code behind IStatusCode. The constructor stores the value through
 * SetCode, GetCode reads it back, and ToString labels it as a socket code.
 */
namespace WorkSpacesClient.Common.Infrastructure.ExceptionHandler
{
    class SocketErrorCode : IStatusCode
    {
        private int SocketCode { get; set; }

        public SocketErrorCode(int socketCode)
        {
            SetCode(socketCode);
        }

        public void SetCode(int statusCode)
        {
            this.SocketCode = statusCode;
        }

        public int GetCode()
        {
            return this.SocketCode;
        }

        /*To String*/
        public override string ToString()
        {
            return string.Format("SocketErrorCode Type, StatusCode : {0}", this.SocketCode);
        }
    }
}
