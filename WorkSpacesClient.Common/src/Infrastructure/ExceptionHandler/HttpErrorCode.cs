namespace WorkSpacesClient.Common.Infrastructure.ExceptionHandler
{
	/*
	 * Since :
	 * Http Error Code is the most common type,
	 * so we can use an int for this type directly without
	 * to create a specific error code class
	 * */
	class HttpErrorCode : IStatusCode
	{
		private int HttpCode { get; set; }

		public HttpErrorCode(int httpCode)
		{
			SetCode(httpCode);
		}

        public void SetCode(int statusCode)
		{
			this.HttpCode = statusCode;
		}

		public int GetCode()
		{
			return this.HttpCode;
		}

		/*To String*/
		public override string ToString()
		{
			return string.Format("HttpErrorCode Type, StatusCode : {0}", this.HttpCode);
		}

		/// <summary>
		/// Any IStatusCode with the same integer counts as equal, including a SocketErrorCode.
		/// GetHashCode is not overridden, so equal instances may hash differently.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!(obj is IStatusCode))
			{
				return false;
			}
			IStatusCode hObj  = (IStatusCode)obj;
			return object.Equals(this.HttpCode, hObj.GetCode());
		}

	}
}
