using UnityEngine;

namespace Main.View {
	/// <summary>
	/// A row of the shop list.
	/// </summary>
	public interface Shopable {
		int SpriteIndex ();
		string NameInShop ();
		string TopRightText ();
		string BottomLeftText ();
		string BottomRightText ();
		bool Buy ();
	}

	/// <summary>
	/// A row of the accessory list.
	/// </summary>
	public interface Accessoriable {
		int SpriteIndex ();
		string AccessoryName ();
		string AccessoryCost ();
		bool Buy ();
	}

	/// <summary>
	/// A row of the adventure list.
	/// </summary>
	public interface Adventurable {
		int SpriteIndex ();
		string AdventureName ();
		string AdventureDescription ();
		bool Buy ();
	}

	/// <summary>
	/// A row of the quest list.
	/// </summary>
	public interface Questable {
		int SpriteIndex ();
		string QuestName ();
		string QuestDescription ();
		Color QuestColor ();
		Color BgColor ();
		bool ShowCompleted ();
	}
}
