namespace Main {
	/// <summary>
	/// Save keys shared by several scripts and the adventure scenes.
	/// </summary>
	public static class Global {
		public const string DB_DIAMOND_KEY = "Diamond";
		public const string DB_ADV1_SCORE_KEY = "Adventure 1 Score";
		public const string DB_TOURNAMENT_NAME_KEY = "Tournament Name";
		public const string DB_TOURNAMENT_DATE_KEY = "Tournament Date";
		public const string DB_TOURNAMENT_BOTS_KEY = "Tournament Bots";
	}
}
