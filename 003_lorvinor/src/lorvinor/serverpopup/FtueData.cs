namespace lorvinor.serverpopup {
	/// <summary>
	/// The first-time tutorial's script as the server's type 15 popup gives it: the player's step
	/// (progress 10 to 50), names, pictures, balances and hands of the two tutorial bots, the player's hand, the
	/// river, the scripted bets and timings, and the texts the popups show.
	/// </summary>
	public class FtueData {
		public FtueData() {
		}
		
		
		public double progress;
		
		public double userStartingBalance;
		
		public global::Array<int> userHand;
		
		public double bet;
		
		public double tBot1Id;
		
		public double tBot1StartBalance;
		
		public string tBot1Name;
		
		public string tBot1Url;
		
		public double tBot2Id;
		
		public string tBot2Name;
		
		public string tBot2Url;
		
		public double tBot2StartBalance;
		
		public global::Array<int> tBot2Hand;
		
		public double tBot2FlopBet;
		
		public int tBot2RiverCallTime;
		
		public int tBot2RiverCheckTime;
		
		public global::Array<int> riverCards;
		
		public double riverHandStrength;
		
		public double riverHandScores;
		
		public global::Array<int> highlightIndeces;
		
		public double fixedLeagueBotId;
		
		public double fixedGameOBotPts;
		
		public double fixedGameUserStartPts;
		
		public string introLeagueBotUrl;
		
		public string welcomeText;
		
		public string startTrainingHandText;
		
		public string winFixedGameText;
		
		public string qualifyingLeagueStartText;
		
		public string qualifyingLeagueEndText;
		
	}
}


namespace lorvinor.serverpopup {
	/// <summary>
	/// Reads FtueData from the popup's XML message: each element beside the type element "t"
	/// holds the field of its name; hands, cards and indices are comma-separated lists.
	/// </summary>
	public class FtueDataBuilder {
		public FtueDataBuilder(global::lorvinor.data.dto.ServerPopupDTO popup) {
			this._popup = popup;
		}
		
		
		public global::lorvinor.data.dto.ServerPopupDTO _popup;
		
		public virtual global::lorvinor.serverpopup.FtueData build() {
			global::lorvinor.serverpopup.FtueData data = new global::lorvinor.serverpopup.FtueData();
			global::Xml doc = global::Xml.parse(this._popup.message);
			global::Xml root = doc;
			if (( ( doc.children.length == 1 ) && ( ((global::Xml) (doc.children[0]) ).nodeType == global::Xml.Element ) && ( ((global::Xml) (doc.children[0]) ).nodeName != "t" ) )) {
				root = ((global::Xml) (doc.children[0]) );
			}
			
			for (int i = 0; i < root.children.length; i++) {
				global::Xml el = ((global::Xml) (root.children[i]) );
				if (( el.nodeType != global::Xml.Element )) {
					continue;
				}
				
				string text = "";
				for (int j = 0; j < el.children.length; j++) {
					global::Xml child = ((global::Xml) (el.children[j]) );
					if (( ( child.nodeType == global::Xml.PCData ) || ( child.nodeType == global::Xml.CData ) )) {
						text += child.nodeValue;
					}
				}
				
				global::System.Reflection.FieldInfo field = typeof(global::lorvinor.serverpopup.FtueData).GetField(el.nodeName);
				if (( field == null )) {
					continue;
				}
				
				if (( field.FieldType == typeof(double) )) {
					field.SetValue(data, global::Std.parseFloat(text));
				}
				else if (( field.FieldType == typeof(int) )) {
					field.SetValue(data, global::Std.parseInt(text).@value);
				}
				else if (( field.FieldType == typeof(global::Array<int>) )) {
					global::Array<int> list = new global::Array<int>(new int[]{});
					foreach (string part in text.Split(',')) {
						if (( part.Trim() != "" )) {
							list.push(global::Std.parseInt(part.Trim()).@value);
						}
					}
					
					field.SetValue(data, list);
				}
				else {
					field.SetValue(data, text);
				}
			}
			
			return data;
		}
		
		
	}
}
