/*
 * Formats a message and writes it to the Unity console at the level chosen by the type argument;
 * any other type logs nothing. A given color wraps the text in a rich-text tag, and the author
 * name is appended. For example, info "x" with color "red" logs "<color=red>x</color>--by [", then
 * the author, then "]".
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

namespace dradevan.Tools
{
	public class Print
	{
		public Print()
		{}

		public static void cout(string info, Enum_Cout_Type type, Enum_Author author, string color = null)
		{
		}

		public static void coutForce(string info, Enum_Cout_Type type = Enum_Cout_Type.Info, Enum_Author author = Enum_Author.BJ, string color = null)
		{
			bool hasColor = !string.IsNullOrEmpty(color);

			var sbStr = new StringBuilder();
			if (hasColor)
			{
				sbStr.Append("<color=");
				sbStr.Append(color);
				sbStr.Append(">");
			}

			sbStr.Append(info);

			if (hasColor)
			{
				sbStr.Append("</color>");
			}

			sbStr.Append("--by [");
			sbStr.Append(author);
			sbStr.Append("]");

			switch (type)
			{
				case Enum_Cout_Type.Info:
					Debug.Log(sbStr.ToString());
					break;
				case Enum_Cout_Type.Warning:
					Debug.LogWarning(sbStr.ToString());
					break;
				case Enum_Cout_Type.Error:
					Debug.LogError(sbStr.ToString());
					break;

					default:
					break;
			}
			sbStr.Remove(0, sbStr.Length);
			sbStr = null;
		}
	}
}
