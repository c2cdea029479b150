namespace AdminARM
{
	/// <summary>
	/// Язык справочников в базе данных
	/// </summary>
	public static class Language
	{
		/// <summary>
		/// Код языка, передаваемый в справочники (1 - код по умолчанию в StaticDirectoryManager.Get)
		/// </summary>
		public enum Values
		{
			/// <summary>Русский</summary>
			Russian = 1
		}
	}
}
