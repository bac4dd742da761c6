namespace Com.Google.Android.Gms.Common.Api
{
	// Parent interface for the response of async methods with callbacks. Platforms should implement the return
	// type of async methods. The implementation class should implement the methods to return the corresponding data values.
	public interface Result {
		/// <summary>
		/// Implementations return the status of the finished operation.
		/// </summary>
		Status getStatus();// The status of the operation.
	}

	// Callback that receives the result of an async method.
	public interface ResultCallback<R> where R : Result {
		/// <summary>
		/// Called once with the result of the async method.
		/// </summary>
		void onResult(R result);
	}
}
