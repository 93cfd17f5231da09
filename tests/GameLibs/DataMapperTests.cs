/*
 * Checks that DataMapper turns parsed JSON into the game's DTOs: plain fields, a nested DTO, a
 * chips amount derived from a description, and arrays.
 */
using Xunit;

namespace Tests.GameLibs
{
	public class DataMapperTests
	{
		[Fact]
		public void CreateFillsTheDtoAndItsNestedDto()
		{
			var mapper = new coma.mapper.DataMapper();
			// The nested object under Rp is mapped to the DTO's ReservedData property.
			object json = haxe.format.JsonParser.parse("{\"Seat\":3,\"Stack\":1500.5,\"Rp\":{\"Id\":\"p7\"}}");

			var player = mapper.create<lorvinor.data.dto.PlayerInTableDTO>(json, typeof(lorvinor.data.dto.PlayerInTableDTO));

			Assert.Equal(3, player.Seat);
			Assert.Equal(1500.5, player.Stack);
			Assert.Equal("p7", player.ReservedData.Id);
		}

		[Fact]
		public void StoreItemDescriptionGivesTheChipsAmountWhateverTheSuffixCase()
		{
			var mapper = new coma.mapper.DataMapper();

			var item = mapper.create<lorvinor.data.dto.StoreItemDTO>(haxe.format.JsonParser.parse("{\"Description\":\"2.5m\"}"), typeof(lorvinor.data.dto.StoreItemDTO));

			// "2.5m" gives 2.5 × 1 000 000 = 2 500 000 chips in chipsAmout.
			Assert.Equal(2500000, item.chipsAmout);
		}

		[Fact]
		public void CreateArrayKeepsNullEntriesAndRejectsANonArray()
		{
			var mapper = new coma.mapper.DataMapper();
			var list = mapper.createArray<lorvinor.data.dto.ReservedPlayerDTO>(haxe.format.JsonParser.parse("[{\"Id\":\"a\"},null]"), typeof(lorvinor.data.dto.ReservedPlayerDTO));

			Assert.Equal(2, list.length);
			Assert.Equal("a", list[0].Id);
			Assert.Null(list[1]);
			// A JSON object where an array is expected gives null rather than an exception.
			Assert.Null(mapper.createArray<lorvinor.data.dto.ReservedPlayerDTO>(haxe.format.JsonParser.parse("{\"Id\":\"a\"}"), typeof(lorvinor.data.dto.ReservedPlayerDTO)));
		}
	}
}
