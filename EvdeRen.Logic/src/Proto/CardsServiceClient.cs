/*
 * Asynchronous client for a GetCards remote call. GetCardsAsync hands the request and a cached
 * callback to the base class's CallAsync, and Deserialize turns the reply stream into a
 * CardsResult when the method name matches. When the call finishes, OnGetCardsCompleted wraps the
 * call state in GetCardsCompletedEventArgs and raises GetCardsCompleted.
 */
using System;
using System.IO;
using Google.ProtocolBuffers;
using Proto.Files;





namespace Proto
{
  public class GetCardsCompletedEventArgs : CallCompletedEventArgs
  {
		private CardsResult response;

		public GetCardsCompletedEventArgs(CardsResult response, Exception exception, bool cancelled, object userState)
      : base(response, exception, cancelled, userState)
    {
			this.response = response;
    }

		public CardsResult Response
    {
      get
      {
        // Runs the base class's RaiseExceptionIfNecessary check before handing back the result.
        base.RaiseExceptionIfNecessary();
				return this.response;
      }
    }

		public override bool HasResponse
    {
      get
      {
				return !(this.response == null);
      }
    }
  }

  public class CardsServiceClient : ServiceClientBase<CardsServiceClient>
  {
    private System.Threading.SendOrPostCallback onGetCardsCompletedDelegate;
    

    public CardsServiceClient()
    {
    }

		public event System.EventHandler<GetCardsCompletedEventArgs> GetCardsCompleted;

  	private void OnGetCardsCompleted(object state)
    {
			if (this.GetCardsCompleted != null)
      {
        CallState callState = state as CallState;
				// The state and response are cast with as, so a response of another type reaches
				// handlers as a null Response, and HasResponse is then false.
				this.GetCardsCompleted(this, new GetCardsCompletedEventArgs(callState.Response as CardsResult, callState.Error, callState.Cancelled, callState.UserState));
      }
    }

    public void GetCardsAsync(CardsRequest request)
    {
			this.GetCardsAsync(request, null);
    }

    public void GetCardsAsync(CardsRequest request, object userState)
    {
			// The callback delegate is created once and reused by later calls.
			if (onGetCardsCompletedDelegate == null)
      {
          onGetCardsCompletedDelegate = new System.Threading.SendOrPostCallback(OnGetCardsCompleted);
      }

			base.CallAsync("GetCards", request, userState, this.onGetCardsCompletedDelegate);
    } 
    
    protected override IMessageLite Deserialize(Stream input, string method)
    {
      // Method names are matched case-insensitively; any name other than getcards yields null.
      switch(method.ToLowerInvariant())
      {
				case "getcards": return CardsResult.ParseFrom(input);
        default: return null;
      }
    }
  }
}
