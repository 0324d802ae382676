namespace Jalberia.Softwares.GoodName
{
	/// <summary>
	/// 文字列を挿入する位置
	/// </summary>
	public enum AddStringPosition
	{
		Top,
		EndWithoutExtension,
		EndWithExtension,
		Middle
	}

	/// <summary>
	/// 挿入する文字列の種類
	/// </summary>
	public enum AddStringKind
	{
		Normal,
		SerialNumber
	}

	/// <summary>
	/// 置換する対象
	/// </summary>
	public enum ReplaceStringTarget
	{
		String,
		Region,
		RegEx
	}

	/// <summary>
	/// 置換後の文字列の種類
	/// </summary>
	public enum ReplaceStringKind
	{
		Normal,
		SerialNumber
	}
}
