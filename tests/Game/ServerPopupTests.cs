using Xunit;
using lorvinor.data.dto;
using lorvinor.serverpopup;
using lorvinor.serverpopup.inapp;
using lorvinor.servercommunication;

namespace Tests.Game
{
	public class ServerPopupTests
	{
		[Fact]
		public void PlayNowActionEndsWithPlayNow()
		{
			var action = new PlayNowInAppController();
			action.set_popupData(new ServerPopupDTO(haxe.lang.EmptyObject.EMPTY));
			action.initialize();
			action.start();

			Assert.True(action.get_result().get_isCompleted());
			Assert.Same(ServerPopupResultType.PLAY_NOW, action.get_result().get_result().value.type);
		}

		[Fact]
		public void FacebookCoverAnswerGivesTheCoverAddress()
		{
			var events = new lorvinor.events.EventDispatcher();
			var communicator = new FacebookServerCommunicator(new RequestManager(events, null, null), null);
			var controller = new lorvinor.controllers.GetCoverFromFacebookController(communicator);
			communicator.onGetCoverData.add(new haxe.lang.Closure(controller, "onResponseSuccess", 0));

			communicator.onGetCoverSuccessCb(Answer(@"{ ""cover"": { ""id"": ""9"", ""source"": ""http://127.0.0.1/cover.jpg"" }, ""id"": ""42"" }"));

			Assert.Equal("http://127.0.0.1/cover.jpg", controller.get_result().get_result().value);
		}

		[Fact]
		public void PlayerWithoutCoverGivesNull()
		{
			var controller = new lorvinor.controllers.GetCoverFromFacebookController(null);
			controller.onResponseSuccess(haxe.format.JsonParser.parse(@"{ ""id"": ""42"" }"));

			Assert.True(controller.get_result().get_isCompleted());
			Assert.Null(controller.get_result().get_result().value);
		}

		static PFResponseMessage Answer(string json)
		{
			var response = new PFResponseMessage();
			response.statusCode = 200;
			response.content = json;
			return response;
		}
	}
}
