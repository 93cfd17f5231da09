/*
 * Indexes chat texts, given as screens that hold groups of texts, into three integer-keyed maps:
 * screen id to its group ids, group id to its array of text DTOs, and text id to its text string.
 * Lookups read these maps, and getTextsFromScreen joins the text arrays of a screen's groups in
 * their listed order.
 */
namespace lorvinor.logic
{
	public class GameTableChatHelper
	{
		public GameTableChatHelper(Array<object> screenTexts)
		{
			_textScreenMap = new haxe.ds.IntMap<object>();
			_textGroupMap = new haxe.ds.IntMap<object>();
			_textMap = new haxe.ds.IntMap<object>();

			for (int i = 0; i < screenTexts.length; i++)
			{
				lorvinor.data.dto.ChatTextScreenDTO screenText = (lorvinor.data.dto.ChatTextScreenDTO)screenTexts[i];
				Array<int> groupIdArr = new Array<int>();

				Array<object> groupArr = screenText.groups;
				for (int j = 0; j < groupArr.length; j++)
				{
					lorvinor.data.dto.ChatTextGroupDTO groupData = (lorvinor.data.dto.ChatTextGroupDTO)groupArr[j];
					groupIdArr.push(groupData.id);
					// A group id seen again, in this or another screen, overwrites the earlier
					// entry; a repeated text id below does the same.
					_textGroupMap.set(groupData.id, groupData.texts);

					Array<object> textArr = groupData.texts;
					for (int k = 0; k < textArr.length; k++)
					{
						lorvinor.data.dto.ChatTextDTO textData = (lorvinor.data.dto.ChatTextDTO)textArr[k];
						_textMap.set(textData.id, textData.text);
					}
				}
				_textScreenMap.set(screenText.id, groupIdArr);
			}
		}

		public virtual Array<object> getTextsFromGroup(int groupId)
		{
			return (Array<object>)_textGroupMap.get(groupId).value;
		}

		public virtual Array<object> getTextsFromScreen(int screenId)
		{
			Array<object> textList = new Array<object>();
			Array<int> groupIds = (Array<int>)_textScreenMap.get(screenId).value;
			// If the lookup gives null, an empty array is returned.
			if (groupIds != null)
			{
				for (int i = 0; i < groupIds.length; i++)
				{
					int id = groupIds[i];
					textList = textList.concat((Array<object>)_textGroupMap.get(id).value);
				}
			}
			return textList;
		}

		public virtual Array<int> getGroupsFromScreen(int screenId)
		{
			return (Array<int>)_textScreenMap.get(screenId).value;
		}

		public haxe.ds.IntMap<object> _textScreenMap;
		public haxe.ds.IntMap<object> _textGroupMap;
		public haxe.ds.IntMap<object> _textMap;
	}
}
